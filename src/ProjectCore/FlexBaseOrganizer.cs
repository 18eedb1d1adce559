using System;
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Common;
using QUADATO.Harness.Core.Events;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.ProjectCore.Occurrences;
using QUADATO.Harness.ProjectCore.Organization;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A document that organizes occurrences
	/// </summary>
	public abstract class FlexBaseOrganizer
	{
		private readonly List<BaseOccurrence> _occurrences = new List<BaseOccurrence>();

		protected FlexBaseOrganizer(string id, FlexDocType type)
		{
			ID = id ?? Guid.NewGuid().ToString();
			Type = type;
			CommonProps = new CommonDocProps(ID, type);
			SelfControler<FlexBaseOrganizer>.Register(ID, this);
		}

		public string ID { get; }

		public FlexDocType Type { get; }

		public CommonDocProps CommonProps { get; }

		public IGraphicsControl CurrentView { get; set; }

		public SelectSet SelectSet { get; } = new SelectSet();

		/// <summary>
		/// Raised when the tree views of the document are to be built anew
		/// </summary>
		public event Action<object> TreeViewReloadRequired;

		public void AddOccurrence(BaseOccurrence occ)
		{
			_occurrences.Add(occ);
			occ.ParentOrganizer = this;
			Singleton<EventProvider>.Instance.Invoke(NamedEvents.Occurrence_Added_To_Organizer, this, new object[] { occ });
		}

		public void RemoveOccurrence(BaseOccurrence occ)
		{
			_occurrences.Remove(occ);
			occ.ParentOrganizer = null;
			Singleton<EventProvider>.Instance.Invoke(NamedEvents.Occurrence_Removed_From_Organizer, this, new object[] { occ });
		}

		public void ReloadTreeViews()
		{
			TreeViewReloadRequired?.Invoke(this);
		}

		public bool IsOccRegistered(BaseOccurrence occ)
		{
			return _occurrences.Contains(occ);
		}

		public IEnumerable<BaseOccurrence> GetOrganizerOccurrences()
		{
			return _occurrences;
		}

		/// <summary>
		/// Occurrences of exactly the type TFilter (or of its subtypes too, with includeDerived), as TRet
		/// </summary>
		public IEnumerable<TRet> GetOrganizerOccurrences<TRet, TFilter>(bool includeDerived = false)
		{
			return _occurrences.Where(o => includeDerived ? o is TFilter : o.GetType() == typeof(TFilter)).Cast<TRet>();
		}

		/// <summary>
		/// Occurrences that are TFilter (a class or an interface), as TRet
		/// </summary>
		public IEnumerable<TRet> GetOrganizerOccurrencesIs<TRet, TFilter>()
		{
			return _occurrences.OfType<TFilter>().Cast<TRet>();
		}
	}
}
