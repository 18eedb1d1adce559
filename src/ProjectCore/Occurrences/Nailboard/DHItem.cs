using System;
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Common.LrsSystem;
using QUADATO.Harness.Core.Props;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A field of a drawing header and where its value comes from
	/// </summary>
	public class DHItem
	{
		/// <summary>
		/// How a field gets its value; the other names mean the same values
		/// </summary>
		public enum DHItemType
		{
			FREETEXT,
			PROPERTY,
			HOLDED,
			REDUNDANT,
			Free = FREETEXT,
			fromUser = FREETEXT,
			Assigned = PROPERTY,
			Hold = HOLDED,
			Redundant = REDUNDANT
		}

		/// <summary>
		/// Kind of the document whose property a field shows
		/// </summary>
		public enum DHEntityType
		{
			NONE,
			NAILBOARD,
			CABLEDRAWING,
			PROJECT,
			VARIANT,
			WORKSPACE
		}

		/// <summary>
		/// An item; with no type it is a property item
		/// </summary>
		public DHItem(string name, string text, string value, DHItemType? type, DHEntityType relEntity, string relId, PropID relProp, string dataSourceID = null)
		{
			Name = name;
			Text = text;
			Value = value;
			Type = type ?? DHItemType.PROPERTY;
			RelEntity = relEntity;
			RelId = relId;
			RelProp = relProp;
			DataSourceID = dataSourceID;
		}

		/// <summary>
		/// Name of the field
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The text the field shows now
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// The value the field gets when the header is filled
		/// </summary>
		public string Value { get; set; }

		public DHItemType Type { get; set; }

		public DHEntityType RelEntity { get; set; }

		/// <summary>
		/// ID of the document whose property the field shows
		/// </summary>
		public string RelId { get; set; }

		public PropID RelProp { get; set; }

		/// <summary>
		/// ID of the data source (or "DS_ALL") whose property the field shows
		/// </summary>
		public string DataSourceID { get; set; }

		/// <summary>
		/// The values of one property of every data source, as one text
		/// </summary>
		public static string ComposeDataSourceItemString(List<string> values)
		{
			return String.Join(", ", values.Where(v => v.IsNotNullOrEmpty()).Distinct());
		}

		/// <summary>
		/// Where the value comes from, for the user
		/// </summary>
		public string TranslateRel()
		{
			if (Type != DHItemType.PROPERTY)
			{
				return String.Empty;
			}
			string entity = RelEntity.ToString();
			return Singleton<LRS>.Instance["Nailboard", entity, entity] + ": " + RelProp.Name;
		}

		public DHItem Clone()
		{
			return new DHItem(Name, Text, Value, Type, RelEntity, RelId, RelProp, DataSourceID);
		}
	}
}
