/*
 * Holds one user-to-group link and four read-right flags; each property carries the Notify aspect
 * from CNPostSharp, which raises the change notice on set.
 */
using CNMVVMLibrary;
using CNPostSharp.Notification;

namespace SmartComModelLibrary.Model {
	public partial class SC_UserInGroup : ModelBase, IFillable<SmartCom.sc_client_group> {
		[Notify]
		public int UinGID { get; set; }
		[Notify]
		public int UID { get; set; }
		[Notify]
		public int GID { get; set; }
		/// <summary>
		/// The four read flags are independent booleans, and nothing here makes one imply another.
		/// </summary>
		[Notify]
		public bool RIGHT_READ_STATE { get; set; }
		[Notify]
		public bool RIGHT_READ_CONNECT { get; set; }
		[Notify]
		public bool RIGHT_READ_CONFIGURE { get; set; }
		[Notify]
		public bool RIGHT_READ_MONITOR { get; set; }

		public void FillFrom(SmartCom.sc_client_group source) {
			UID = (int)source.client_id;
			GID = (int)source.group_id;
		}
	}
}
