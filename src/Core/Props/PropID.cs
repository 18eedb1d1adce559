namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// Identifies a property: its name, the kind of its value and its unit
	/// </summary>
	public class PropID
	{
		public PropID()
			: this(PROP_TYPE.Text, string.Empty, UNIT_CLASS.UNIT_CLASS_NOTHING)
		{
		}

		public PropID(PROP_TYPE type, string name, UNIT_CLASS unitClass)
		{
			Type = type;
			Name = name;
			UnitClass = unitClass;
		}

		public PROP_TYPE Type { get; }

		public string Name { get; }

		public UNIT_CLASS UnitClass { get; }
	}
}
