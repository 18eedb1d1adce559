// Stand-in for the QUADATO project database: one project with one nailboard drawing, kept in a plain XML file
// (the README shows an example). It loads the drawing with what the jobs use and writes it back on Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using QUADATO.Harness.Core.LibEntities.Enums;
using QUADATO.Harness.Core.Props;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Enums;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;
using QUADATO.Harness.ProjectCore.Organization;

namespace QUADATO.Harness.Storage
{
	public class ProjectStore
	{
		private readonly string _path;

		public ProjectStore(string path)
		{
			_path = path;
			XElement project = XDocument.Load(path).Root;
			XElement drawing = project.Element("drawing");

			Drawing = new FlexNailboard(drawing.Attribute("id").Value);
			SymbolLibraryExists = (bool?)drawing.Attribute("symbolLibrary") ?? false;

			Drawing.Project = new FlexProject(project.Attribute("id").Value);
			ReadProps(project, Drawing.Project.CommonProps);
			foreach (XElement unit in project.Elements("unit"))
			{
				Drawing.Project.Settings.Units.SetSystemUnit(new Unit(Parse<UNIT_CLASS>(unit, "class"), unit.Attribute("name").Value));
			}
			Drawing.VarCommonProps = project.Elements("variant").Select(v => ReadProps(v, new CommonDocProps(v.Attribute("id").Value, FlexDocType.VARIANT))).FirstOrDefault();
			Drawing.WorksCommonProps = project.Elements("workspace").Select(w => ReadProps(w, new CommonDocProps(w.Attribute("id").Value, Parse<FlexDocType>(w, "type")))).ToList();

			ReadProps(drawing, Drawing.CommonProps);
			Drawing.ScaleText = (string)drawing.Attribute("scale");
			Drawing.DataSourceOffLineStorageList = drawing.Elements("dataSource").Select(ReadDataSource).ToList();
			ReadLayers(drawing);
			foreach (XElement occ in drawing.Elements())
			{
				BaseDrawingOccurrence read = ReadOccurrence(occ);
				if (read != null)
				{
					read.Name = (string)occ.Attribute("name");
					read.LayerId = (string)occ.Attribute("layer") ?? Drawing.LayerMan.DefaultLayer.ID;
					foreach (XElement value in occ.Elements("value"))
					{
						read.Values[value.Attribute("name").Value] = value.Attribute("value").Value;
					}
					Drawing.AddOccurrence(read);
				}
			}
			Drawing.LayerMan.ReorderLayers(Drawing.GetOrganizerOccurrences().ToList());
		}

		public FlexNailboard Drawing { get; }

		public bool SymbolLibraryExists { get; }

		/// <summary>
		/// Writes the drawing back into its file, stamped last modified now, with the project's part as it was read
		/// </summary>
		public void Save()
		{
			XDocument document = XDocument.Load(_path);
			XElement drawing = document.Root.Element("drawing");
			drawing.RemoveNodes();
			Drawing.CommonProps.LastModified = DateTime.Now;
			WriteProps(drawing, Drawing.CommonProps);
			drawing.SetAttributeValue("scale", Drawing.ScaleText);
			drawing.Add(Drawing.DataSourceOffLineStorageList.Select(WriteDataSource));
			LayerManager layers = Drawing.LayerMan;
			drawing.Add(layers.Layers.Select(l => new XElement("layer",
				new XAttribute("id", l.ID), new XAttribute("name", l.Name), new XAttribute("visible", l.Visibility),
				new XAttribute("selectable", l.Selectability), new XAttribute("types", l.OccLayerTypes), new XAttribute("default", l == layers.DefaultLayer))));
			drawing.Add(Drawing.GetOrganizerOccurrences().OfType<BaseDrawingOccurrence>().Select(WriteOccurrence));
			document.Save(_path);
		}

		#region Reading

		private static CommonDocProps ReadProps(XElement element, CommonDocProps props)
		{
			props.Name = (string)element.Attribute("name");
			props.CreatedBy = (string)element.Attribute("createdBy");
			props.CreatedDate = (DateTime?)element.Attribute("created") ?? DateTime.MinValue;
			props.LastModified = (DateTime?)element.Attribute("lastModified") ?? DateTime.MinValue;
			props.Description = (string)element.Attribute("description");
			props.RevisionText = (string)element.Attribute("revision");
			props.CustomProps = new PropertyList(element.Elements("property").Select(p =>
				new Property(new PropID(PROP_TYPE.Text, p.Attribute("name").Value, UNIT_CLASS.UNIT_CLASS_NOTHING), p.Attribute("value").Value)));
			return props;
		}

		private static DataSourceOffLineStorage ReadDataSource(XElement element)
		{
			return new DataSourceOffLineStorage
			{
				ReportedObjectID = (string)element.Attribute("id"),
				ReportedObjectName = (string)element.Attribute("name"),
				ReportedObjectERPNumber = (string)element.Attribute("erp"),
				ReportedObjectPartNumber = (string)element.Attribute("partNumber"),
				ReportedDescription = (string)element.Attribute("description"),
				ParentName = (string)element.Attribute("parent"),
				ElConfigName = (string)element.Attribute("elConfig"),
				ElConfigPartNumber = (string)element.Attribute("elConfigPartNumber"),
				ElConfigPartDesciption = (string)element.Attribute("elConfigDescription")
			};
		}

		private void ReadLayers(XElement drawing)
		{
			List<XElement> layers = drawing.Elements("layer").ToList();
			if (layers.Count == 0)
			{
				return;
			}
			LayerManager manager = Drawing.LayerMan;
			manager.Layers.Clear();
			foreach (XElement element in layers)
			{
				manager.Layers.Add(new Layer(element.Attribute("name").Value)
				{
					ID = element.Attribute("id").Value,
					Visibility = (bool?)element.Attribute("visible") ?? true,
					Selectability = (bool?)element.Attribute("selectable") ?? true,
					OccLayerTypes = element.Attribute("types") == null ? OccLayerTypes.None : Parse<OccLayerTypes>(element, "types")
				});
			}
			manager.DefaultLayerIndex = Math.Max(0, layers.FindIndex(l => (bool?)l.Attribute("default") == true));
		}

		/// <summary>
		/// The occurrence an element holds, or null for the elements that are no occurrence
		/// </summary>
		private BaseDrawingOccurrence ReadOccurrence(XElement element)
		{
			string id = (string)element.Attribute("id");
			switch (element.Name.LocalName)
			{
				case "drawingHeader":
					OccNDrawingHeader header = new OccNDrawingHeader(id, Drawing) { DHFullDate = (bool?)element.Attribute("fullDate") ?? false };
					header.DHItems.AddRange(element.Elements("item").Select(ReadDHItem));
					return header;
				case "wireRunTable":
					OccNWireRunTable wireRunTable = new OccNWireRunTable(id, Drawing);
					wireRunTable.SetTableContent(ReadCells(element));
					return wireRunTable;
				case "surfProtectionTable":
					OccNSurfProtectionTable surfProtectionTable = new OccNSurfProtectionTable(id, Drawing);
					surfProtectionTable.SetTableContent(ReadCells(element));
					return surfProtectionTable;
				case "occurrence":
					OCC_TYPE type = Parse<OCC_TYPE>(element, "type");
					switch (type)
					{
						case OCC_TYPE.OCC_N_WIRE_RUN:
							return new OccNWireRun(id);
						case OCC_TYPE.OCC_N_SURF_PROTECTION:
							return new OccNSurfProtection(id);
						case OCC_TYPE.OCC_PRINT_FRAME:
							return new OccNPrintFrame(id);
						case OCC_TYPE.OCC_N_BORDER:
							return new OccNBorder(id);
						case OCC_TYPE.DWG_OCC_RASTER:
							return new OccNRaster(id);
						default:
							return new BaseDrawingOccurrence(id, type);
					}
				default:
					return null;
			}
		}

		private static DHItem ReadDHItem(XElement element)
		{
			return new DHItem(element.Attribute("name").Value, (string)element.Attribute("text"), (string)element.Attribute("value"),
				Parse<DHItem.DHItemType>(element, "type"),
				element.Attribute("relEntity") == null ? DHItem.DHEntityType.NONE : Parse<DHItem.DHEntityType>(element, "relEntity"),
				(string)element.Attribute("relId") ?? string.Empty,
				new PropID(PROP_TYPE.Text, (string)element.Attribute("relProp") ?? string.Empty, UNIT_CLASS.UNIT_CLASS_NOTHING),
				(string)element.Attribute("dataSource") ?? string.Empty);
		}

		private static string[,] ReadCells(XElement table)
		{
			List<List<string>> rows = table.Elements("row").Select(r => r.Elements("cell").Select(c => c.Value).ToList()).ToList();
			int cols = rows.Count == 0 ? 0 : rows.Max(r => r.Count);
			string[,] cells = new string[Math.Max(1, rows.Count), cols];
			for (int r = 0; r < rows.Count; r++)
			{
				for (int c = 0; c < rows[r].Count; c++)
				{
					cells[r, c] = rows[r][c];
				}
			}
			return cells;
		}

		private static T Parse<T>(XElement element, string attribute)
		{
			return (T)Enum.Parse(typeof(T), element.Attribute(attribute).Value);
		}

		#endregion

		#region Writing

		private static void WriteProps(XElement element, CommonDocProps props)
		{
			element.SetAttributeValue("name", props.Name);
			element.SetAttributeValue("createdBy", props.CreatedBy);
			element.SetAttributeValue("created", props.CreatedDate);
			element.SetAttributeValue("lastModified", props.LastModified);
			element.SetAttributeValue("description", props.Description);
			element.SetAttributeValue("revision", props.RevisionText);
			element.Add(props.CustomProps.Select(p => new XElement("property", new XAttribute("name", p.PropDef.Name), new XAttribute("value", p.ValueHolder.StrVal ?? string.Empty))));
		}

		private static XElement WriteDataSource(DataSourceOffLineStorage source)
		{
			return new XElement("dataSource",
				Attribute("id", source.ReportedObjectID), Attribute("name", source.ReportedObjectName),
				Attribute("erp", source.ReportedObjectERPNumber), Attribute("partNumber", source.ReportedObjectPartNumber),
				Attribute("description", source.ReportedDescription), Attribute("parent", source.ParentName),
				Attribute("elConfig", source.ElConfigName), Attribute("elConfigPartNumber", source.ElConfigPartNumber),
				Attribute("elConfigDescription", source.ElConfigPartDesciption));
		}

		private static XElement WriteOccurrence(BaseDrawingOccurrence occ)
		{
			XElement element;
			OccNDrawingHeader header = occ as OccNDrawingHeader;
			if (header != null)
			{
				element = new XElement("drawingHeader", new XAttribute("fullDate", header.DHFullDate),
					header.DHItems.Select(i => new XElement("item",
						Attribute("name", i.Name), Attribute("text", i.Text), Attribute("value", i.Value), Attribute("type", i.Type),
						Attribute("relEntity", i.RelEntity), Attribute("relId", i.RelId), Attribute("relProp", i.RelProp?.Name), Attribute("dataSource", i.DataSourceID))));
			}
			else if (occ is OccNWireRunTable || occ is OccNSurfProtectionTable)
			{
				string[,] cells = (occ as OccNWireRunTable)?.TableConfigurationUI.TContent ?? ((OccNSurfProtectionTable)occ).TableConfigurationUI.TContent;
				element = new XElement(occ is OccNWireRunTable ? "wireRunTable" : "surfProtectionTable",
					Enumerable.Range(0, cells.GetLength(0)).Select(r => new XElement("row",
						Enumerable.Range(0, cells.GetLength(1)).Select(c => new XElement("cell", cells[r, c] ?? string.Empty)))));
			}
			else
			{
				element = new XElement("occurrence", new XAttribute("type", occ.Type));
			}
			element.SetAttributeValue("id", occ.ID);
			element.SetAttributeValue("name", occ.Name);
			element.SetAttributeValue("layer", occ.LayerId);
			element.Add(occ.Values.Select(v => new XElement("value", new XAttribute("name", v.Key), new XAttribute("value", v.Value))));
			return element;
		}

		private static XAttribute Attribute(string name, object value)
		{
			return value == null ? null : new XAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		#endregion
	}
}
