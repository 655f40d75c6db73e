/*
 * Keeps bar items and ribbon page groups tied to a single editor control. Assigning an editor
 * moves the before-dispose subscription from the old instance to the new one and then refreshes
 * the controller. The overrides below pass the current editor to each item and group that can take
 * one.
 */
using System;
using DevExpress.XtraBars.Commands;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
namespace DevExpress.XtraRichEdit.UI {
	#region RichEditBarController
	[ToolboxItem(false), Designer("DevExpress.XtraRichEdit.Design.RichEditBarControllerDesigner,DevExpress.XtraRichEdit.v11.1.Design"), ToolboxBitmap(typeof(FakeClassInRootNamespace), "Bitmaps256.RichEditBarController.bmp")]
	public class RichEditBarController : CommandBarController {
		#region Fields
		RichEditControl richEditControl;
		#endregion
		#region Properties
		[DefaultValue(null)]
		public RichEditControl RichEditControl {
			get { return richEditControl; }
			set {
				if (RichEditControl == value)
					return;
				// This runs before the field is replaced, because removing the handler needs the
				// old instance; otherwise the old editor would keep calling this controller.
				UnsubscribeRichEditControlEvents();
				this.richEditControl = value;
				SubscribeRichEditControlEvents();
				// During initialization only the subscription changes, and the refresh is skipped.
				if (IsInitializationStarted)
					return;
				UpdateController();
			}
		}
		#endregion
		protected override void UpdateBarItem(BarItem item) {
			IRichEditControlBarItem item2 = item as IRichEditControlBarItem;
			// Other items get no editor here, but they still go through the base update.
			if (item2 != null)
				item2.RichEditControl = RichEditControl;
			base.UpdateBarItem(item);
		}
		protected override void UpdateRibbonPageGroup(RibbonPageGroup pageGroup) {
			RichEditControlRibbonPageGroupBase richEditPageGroup = pageGroup as RichEditControlRibbonPageGroupBase;
			if (richEditPageGroup != null)
				richEditPageGroup.RichEditControl = RichEditControl;
			base.UpdateRibbonPageGroup(pageGroup);
		}
		#region Events Handling
		protected internal virtual void SubscribeRichEditControlEvents() {
			if (RichEditControl != null)
				this.RichEditControl.BeforeDispose += new EventHandler(OnRichEditControlBeforeDispose);
		}
		protected internal virtual void UnsubscribeRichEditControlEvents() {
			if (RichEditControl != null)
				this.RichEditControl.BeforeDispose -= new EventHandler(OnRichEditControlBeforeDispose);
		}
		protected internal void OnRichEditControlBeforeDispose(object sender, EventArgs e) {
			// Going through the setter unsubscribes from the disposing editor and, outside
			// initialization, refreshes the items with no editor.
			RichEditControl = null;
		}
		#endregion
	}
	#endregion
}
