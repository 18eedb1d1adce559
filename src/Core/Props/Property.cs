/*
 * A document property: a definition and a value holder; Clone shares the definition but gives the
 * copy its own holder.
 */
namespace QUADATO.Harness.Core.Props
{
	/// <summary>
	/// A property of a document
	/// </summary>
	public class Property
	{
		public Property(PropID propDef, string value)
		{
			PropDef = propDef;
			ValueHolder = new PropValueHolder(value);
		}

		public PropID PropDef { get; }

		public PropValueHolder ValueHolder { get; }

		public Property Clone()
		{
			return new Property(PropDef, ValueHolder.StrVal);
		}
	}
}
