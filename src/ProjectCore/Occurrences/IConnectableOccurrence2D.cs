namespace QUADATO.Harness.ProjectCore.Occurrences
{
	public enum ConnectableObject2DType
	{
		BARREL,
		GEE_STUD,
		ROBIN,
		F_ROBIN,
		D_ROBIN,
		ARROW,
		INNER_OUTER_PRONG,
		CUSHION,
		BALL
	}

	/// <summary>
	/// A 2D occurrence that wires are fixed to (a nail, a robin, a prong, ...)
	/// </summary>
	public interface IConnectableOccurrence2D
	{
		ConnectableObject2DType ConnectableObjectType { get; }
	}
}
