namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// A unit of a physical quantity
	/// </summary>
	public class Unit
	{
		public Unit(UNIT_CLASS unitClass, string name)
		{
			UnitClass = unitClass;
			Name = name;
		}

		public UNIT_CLASS UnitClass { get; }

		public string Name { get; }
	}
}
