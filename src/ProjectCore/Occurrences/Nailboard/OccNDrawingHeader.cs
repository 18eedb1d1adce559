using System;
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.ProjectCore.Organization;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A drawing header: a block of fields that show the drawing's, project's and other documents' data
	/// </summary>
	public class OccNDrawingHeader : BaseDrawingOccurrence
	{
		private readonly Flex2DDrawing _drawing;

		public OccNDrawingHeader(string id, Flex2DDrawing drawing)
			: base(id, OCC_TYPE.OCC_N_DRAWING_HEADER)
		{
			_drawing = drawing;
			DHItems = new DHItemsList();
		}

		public DHItemsList DHItems { get; set; }

		/// <summary>
		/// Dates are shown with their time
		/// </summary>
		public bool DHFullDate { get; set; }

		/// <summary>
		/// A copy of the items, each with the text its field shows now
		/// </summary>
		public DHItemsList GetUpdatedDHStructure()
		{
			return DHItems.Clone();
		}

		/// <summary>
		/// Property items read their value again from the props they point at
		/// </summary>
		public void UpdateDrawingHeaderData()
		{
			foreach (DHItem item in DHItems.Where(i => i.Type == DHItem.DHItemType.PROPERTY))
			{
				item.Value = ReadValue(item) ?? item.Value;
			}
		}

		/// <summary>
		/// Each item's field shows (Text) the value of a free text or property, nothing for a redundant one, and keeps its text for a held one
		/// </summary>
		public void FillDrawingHeader()
		{
			foreach (DHItem item in DHItems)
			{
				switch (item.Type)
				{
					case DHItem.DHItemType.FREETEXT:
						item.Text = item.Value;
						break;
					case DHItem.DHItemType.PROPERTY:
						item.Text = FormatDate(item) ?? item.Value;
						break;
					case DHItem.DHItemType.REDUNDANT:
						item.Text = String.Empty;
						break;
				}
			}
		}

		private string FormatDate(DHItem item)
		{
			DateTime date;
			if ((item.RelProp.Name != "CRDT" && item.RelProp.Name != "LSTM") || !DateTime.TryParse(item.Value, out date))
			{
				return null;
			}
			return DHFullDate ? date.ToString() : date.ToShortDateString();
		}

		/// <summary>
		/// The current value of the property an item points at, or null where it is not found
		/// </summary>
		private string ReadValue(DHItem item)
		{
			string key = item.RelProp.Name;
			if (item.DataSourceID.IsNotNullOrEmpty())
			{
				List<string> values = _drawing.DataSourceOffLineStorageList
					.Where(s => item.DataSourceID == "DS_ALL" || s.ReportedObjectID == item.DataSourceID)
					.Select(s => s.GetValue(key)).ToList();
				return item.DataSourceID == "DS_ALL" ? DHItem.ComposeDataSourceItemString(values) : values.FirstOrDefault();
			}

			CommonDocProps props = new[] { _drawing.CommonProps, _drawing.ProjCommonProps, _drawing.VarCommonProps }
				.Concat(_drawing.WorksCommonProps).FirstOrDefault(p => p != null && p.ParentID == item.RelId);
			if (props == null)
			{
				return null;
			}
			switch (key)
			{
				case "NAME":
					return props.Name;
				case "CRBY":
					return props.CreatedBy;
				case "CRDT":
					return props.CreatedDate.ToString();
				case "LSTM":
					return props.LastModified.ToString();
				case "DESC":
					return props.Description;
				case "REV":
					return props.RevisionText;
				case "SCALE":
					return _drawing.ScaleText;
			}
			if (key.StartsWith("UNIT_"))
			{
				UNIT_CLASS unitClass = (UNIT_CLASS)Enum.Parse(typeof(UNIT_CLASS), "UNIT_CLASS_" + key.Substring(5).Replace("_", ""));
				return _drawing.Project.Settings.Units.GetSystemUnit(unitClass).Name;
			}
			return props.CustomProps.FirstOrDefault(p => p.PropDef.Name == key)?.ValueHolder.StrVal;
		}
	}
}
