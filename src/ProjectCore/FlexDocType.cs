namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// Kind of a document; names that mean one kind are one value
	/// </summary>
	public enum FlexDocType
	{
		PROJECT,
		VARIANT,
		WORKSPACE,
		WORKDESK,
		FDT_DOCUMENT_2D_NAILBOARD,
		FDT_DOCUMENT_2D_CABLE_DRAWINGS,
		NAILBOARD = FDT_DOCUMENT_2D_NAILBOARD,
		CABLEDRAWING = FDT_DOCUMENT_2D_CABLE_DRAWINGS
	}
}
