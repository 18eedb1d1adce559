namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// The properties of a drawing's data source (the object it reports), kept for use while the source is not loaded
	/// </summary>
	public class DataSourceOffLineStorage
	{
		public string ReportedObjectID { get; set; }

		public string ReportedObjectName { get; set; }

		public string ReportedObjectERPNumber { get; set; }

		public string ReportedObjectPartNumber { get; set; }

		public string ReportedDescription { get; set; }

		/// <summary>
		/// Name of the document that holds the source
		/// </summary>
		public string ParentName { get; set; }

		public string ElConfigName { get; set; }

		public string ElConfigPartNumber { get; set; }

		public string ElConfigPartDesciption { get; set; }

		/// <summary>
		/// The value of the property a drawing header item names by its key
		/// </summary>
		public string GetValue(string key)
		{
			switch (key)
			{
				case "SOURCE_NAME":
					return ReportedObjectName;
				case "SOURCE_ERP":
					return ReportedObjectERPNumber;
				case "SOURCE_PARTNR":
					return ReportedObjectPartNumber;
				case "SOURCE_DESCRIPTION":
					return ReportedDescription;
				case "SOURCE_DOCUMENT":
					return ParentName;
				case "SOURCE_ELCONFIG_NAME":
					return ElConfigName;
				case "ELCONFIG_PARTNR":
					return ElConfigPartNumber;
				case "ELCONFIG_DESCRIPTION":
					return ElConfigPartDesciption;
				default:
					return null;
			}
		}
	}
}
