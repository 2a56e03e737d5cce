/*
 * Builds a settings panel for a report model. A DevExpress layout control docked inside the panel
 * holds a title, a subtitle, the model's content as gray text, a hint, and a group with a name
 * editor and a save button. Layout of both the panel and the layout control is suspended while
 * items are added, and resumed in finally blocks. Whenever the layout changes, OnLayoutChanged
 * resizes the panel to fit it. Edits to the name go to ErrorReporter.PendingText, the save button
 * writes model.Content to a file the user picks, and ValidateReport turns a validation failure
 * into a pair of strings.
 */
using System;
namespace App.Grids
{
	public sealed class ReportSettingsPanel:DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Assigned once in the constructor and read later by the save handler (Content, Directory,
		/// FileName) and by ValidateReport (Content).
		/// </summary>
		readonly ReportModel model;
		
		public ReportSettingsPanel(ReportModel model)
		{
			ArgumentChecker.Run(model,StringTable.Get(12461));
			this.model = model;
			// Panel layout stays suspended for the whole build, and the outer finally resumes it
			// even if a step below throws, so a failed build does not leave the panel suspended.
			LayoutSuspender.Run(this);
			try
			{
				SharedHolder111.Run(this,new System.Drawing.Size(NumberCodes.GetInt(16592),NumberCodes.GetInt(16596)));
				DevExpress.XtraLayout.LayoutControl layout = new DevExpress.XtraLayout.LayoutControl();
				ServiceHolder76.Apply(layout,NumberCodes.GetInt(16600)!=0);
				InstanceHolder0932.Apply(layout,new System.Windows.Forms.Padding(NumberCodes.GetInt(16604)));
				ServiceHolder121.Apply(layout,(System.Windows.Forms.DockStyle)NumberCodes.GetInt(16608));
			    OverlayHolder.Apply(ServiceHolder33.Apply(layout),new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt(16612)));
				// The layout control is added to the collection GradientHolder.Run returns for
				// this panel, and the layout-changed handler is wired here, before any items
				// exist, so later layout passes resize the panel through OnLayoutChanged.
				ControlAdder.Apply(GradientHolder.Run(this),layout);
				ControlEventBinder.Apply(layout,new System.EventHandler(OnLayoutChanged));
				// Items are added between this suspend and the resume in the inner finally, which
				// is reached even when creating an item throws.
				LayoutSuspender.Apply(layout);
				try
				{
					DevExpress.XtraEditors.LabelControl titleLabel = new DevExpress.XtraEditors.LabelControl();
					ThemeHolder.Apply(StateHolder90.Apply(titleLabel),new System.Drawing.Font(StringTable.Get(4958),NumberCodes.GetSingle(16616),(System.Drawing.FontStyle)NumberCodes.GetInt(16620),(System.Drawing.GraphicsUnit)NumberCodes.GetInt(16624),(byte)NumberCodes.GetInt(16628)));
		            LabelAutoSizeSetter.Apply(titleLabel,(DevExpress.XtraEditors.LabelAutoSizeMode)NumberCodes.GetInt(16632));
					InstanceHolder36.Apply(titleLabel,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(12510)));
					// Top-level items are created in order: title, subtitle, separator, content,
					// lower separator, hint. Each item's own caption visibility is set from a
					// coded flag.
					DevExpress.XtraLayout.LayoutControlItem titleItem = InstanceHolder95.Apply(layout);
					InstanceHolder0292.Apply(titleItem,titleLabel);
					TextVisibleSetter.Apply(titleItem,NumberCodes.GetInt(16636)!=0);
					DevExpress.XtraEditors.LabelControl subtitleLabel = new DevExpress.XtraEditors.LabelControl();
					ThemeHolder.Apply(StateHolder90.Apply(subtitleLabel),new System.Drawing.Font(StringTable.Get(3863),NumberCodes.GetSingle(16640),(System.Drawing.FontStyle)NumberCodes.GetInt(16644),(System.Drawing.GraphicsUnit)NumberCodes.GetInt(16648),(byte)NumberCodes.GetInt(16652)));
		            LabelAutoSizeSetter.Apply(subtitleLabel,(DevExpress.XtraEditors.LabelAutoSizeMode)NumberCodes.GetInt(16656));
					InstanceHolder36.Apply(subtitleLabel,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(12581)));
					DevExpress.XtraLayout.LayoutControlItem subtitleItem = InstanceHolder95.Apply(layout);
					InstanceHolder0292.Apply(subtitleItem,subtitleLabel);
				    TextVisibleSetter.Apply(subtitleItem,NumberCodes.GetInt(16660)!=0);
					DevExpress.XtraLayout.SimpleSeparator separator = new DevExpress.XtraLayout.SimpleSeparator();
					SpacingSetter.Apply(separator,new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt(16664),NumberCodes.GetInt(16668),NumberCodes.GetInt(16672),NumberCodes.GetInt(16676)));
					DevExpress.XtraLayout.LayoutControlItem separatorItem = InstanceHolder0642.Apply(layout,separator);
					DevExpress.XtraEditors.LabelControl contentLabel = new DevExpress.XtraEditors.LabelControl();
					ThemeHolder.Apply(StateHolder90.Apply(contentLabel),new System.Drawing.Font(StringTable.Get(4958),NumberCodes.GetSingle(16680),(System.Drawing.FontStyle)NumberCodes.GetInt(16684),(System.Drawing.GraphicsUnit)NumberCodes.GetInt(16688),(byte)NumberCodes.GetInt(16692)));
					// Only the content label gets the gray fore color; the other labels keep their
					// theme color.
					ForeColorSetter.Apply(StateHolder90.Apply(contentLabel),GrayTextColorGetter.Run());
					LabelAutoSizeSetter.Apply(contentLabel,(DevExpress.XtraEditors.LabelAutoSizeMode)NumberCodes.GetInt(16696));
					DevExpress.XtraEditors.LabelControl contentTarget = contentLabel;
					// When the model or its Content is null, the label gets an empty string
					// instead of a converted value.
					string contentText = model!=null&&model.Content!=null?InstanceHolder3.Apply(model.Content):string.Empty;
					InstanceHolder36.Apply(contentTarget,contentText);
					DevExpress.XtraLayout.LayoutControlItem contentItem = InstanceHolder95.Apply(layout);
					InstanceHolder0292.Apply(contentItem,contentLabel);
					TextVisibleSetter.Apply(contentItem,NumberCodes.GetInt(16700)!=0);
					DevExpress.XtraLayout.SimpleSeparator lowerSeparator = new DevExpress.XtraLayout.SimpleSeparator();
					SpacingSetter.Apply(lowerSeparator,new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt(16704),NumberCodes.GetInt(16708),NumberCodes.GetInt(16712),NumberCodes.GetInt(16716)));
					DevExpress.XtraLayout.LayoutControlItem lowerSeparatorItem = InstanceHolder0642.Apply(layout,lowerSeparator);
					DevExpress.XtraEditors.LabelControl hintLabel = new DevExpress.XtraEditors.LabelControl();
					ThemeHolder.Apply(StateHolder90.Apply(hintLabel),new System.Drawing.Font(StringTable.Get(4958),NumberCodes.GetSingle(16720),(System.Drawing.FontStyle)NumberCodes.GetInt(16724),(System.Drawing.GraphicsUnit)NumberCodes.GetInt(16728),(byte)NumberCodes.GetInt(16732)));
		            LabelAutoSizeSetter.Apply(hintLabel,(DevExpress.XtraEditors.LabelAutoSizeMode)NumberCodes.GetInt(16736));
					InstanceHolder36.Apply(hintLabel,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(12654)));
					DevExpress.XtraLayout.LayoutControlItem hintItem = InstanceHolder95.Apply(layout);
					InstanceHolder0292.Apply(hintItem,hintLabel);
					TextVisibleSetter.Apply(hintItem,NumberCodes.GetInt(16740)!=0);
					// The editor row is built inside the root group, whose borders, padding and
					// spacing are configured before any of its items are added.
					DevExpress.XtraLayout.LayoutControlGroup group = RootGroupGetter.Apply(layout);
					GroupBordersVisibleSetter.Apply(group,NumberCodes.GetInt(16744)!=0);
					StateHolder64.Apply(group,(DevExpress.Utils.DefaultBoolean)NumberCodes.GetInt(16748));
				    OverlayHolder.Apply(group,new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt(16752)));
					SpacingSetter.Apply(group,new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt(16756),NumberCodes.GetInt(16760),NumberCodes.GetInt(16764),NumberCodes.GetInt(16768)));
					DevExpress.XtraEditors.LabelControl nameLabel = new DevExpress.XtraEditors.LabelControl();
					ThemeHolder.Apply(StateHolder90.Apply(nameLabel),new System.Drawing.Font(StringTable.Get(4958),NumberCodes.GetSingle(16772),(System.Drawing.FontStyle)NumberCodes.GetInt(16776),(System.Drawing.GraphicsUnit)NumberCodes.GetInt(16780),(byte)NumberCodes.GetInt(16784)));
		            LabelAutoSizeSetter.Apply(nameLabel,(DevExpress.XtraEditors.LabelAutoSizeMode)NumberCodes.GetInt(16788));
					InstanceHolder36.Apply(nameLabel,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(12727)));
					DevExpress.XtraLayout.LayoutControlItem nameItem = ItemCreator.Apply(group);
					InstanceHolder0292.Apply(nameItem,nameLabel);
					TextVisibleSetter.Apply(nameItem,NumberCodes.GetInt(16792)!=0);
					DevExpress.XtraEditors.TextEdit nameEdit = new DevExpress.XtraEditors.TextEdit();
					ReadOnlySetter.Apply(EditPropertiesGetter.Apply(nameEdit),NumberCodes.GetInt(16796)!=0);
				    InstanceHolder025.Apply(EditPropertiesGetter.Apply(nameEdit),(DevExpress.Utils.DefaultBoolean)NumberCodes.GetInt(16800));
					AutoHeightSetter.Apply(EditPropertiesGetter.Apply(nameEdit),NumberCodes.GetInt(16804)!=0);
					StateHolder60.Apply(EditPropertiesGetter.Apply(nameEdit),(DevExpress.Utils.DefaultBoolean)NumberCodes.GetInt(16808));
					InstanceHolder1062.Apply(EditPropertiesGetter.Apply(nameEdit),NumberCodes.GetInt(16812)!=0);
					EditChangeBinder.Apply(nameEdit,new System.EventHandler(OnNameChanged));
					// The editor item is inserted relative to nameItem using a coded InsertType,
					// so nameItem must already be in the group. The save button item is later
					// placed relative to this item in the same way, which fixes the order of these
					// steps.
					DevExpress.XtraLayout.LayoutControlItem nameEditItem = InstanceHolder060.Apply(group,nameItem,(DevExpress.XtraLayout.Utils.InsertType)NumberCodes.GetInt(16816));
					InstanceHolder0292.Apply(nameEditItem,nameEdit);
					InstanceHolder091.Apply(nameEditItem,(DevExpress.XtraLayout.SizeConstraintsType)NumberCodes.GetInt(16820));
					System.Drawing.Size size = PreferredSizeGetter.Apply(nameEdit);
					// The editor item gets a coded fixed width and the editor's own preferred
					// height. The next line hands the item the value ComponentHolder017 reads from
					// the same item.
					ComponentHolder061.Apply(nameEditItem,new System.Drawing.Size(NumberCodes.GetInt(16824),HeightGetter.Run(ref size)));
					ServiceHolder72.Apply(nameEditItem,ComponentHolder017.Apply(nameEditItem));
					TextVisibleSetter.Apply(nameEditItem,NumberCodes.GetInt(16828)!=0);
					DevExpress.XtraEditors.SimpleButton saveButton = new DevExpress.XtraEditors.SimpleButton();
					InstanceHolder36.Apply(saveButton,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(12794)));
					ComponentHolder087.Apply(saveButton,new System.EventHandler(OnSaveClick));
					DevExpress.XtraLayout.LayoutControlItem saveItem = InstanceHolder060.Apply(group,nameEditItem,(DevExpress.XtraLayout.Utils.InsertType)NumberCodes.GetInt(16832));
					InstanceHolder0292.Apply(saveItem,saveButton);
					StateHolder46.Apply(saveItem,(System.Drawing.ContentAlignment)NumberCodes.GetInt(16836));
					TextVisibleSetter.Apply(saveItem,NumberCodes.GetInt(16840)!=0);
					InstanceHolder091.Apply(saveItem,(DevExpress.XtraLayout.SizeConstraintsType)NumberCodes.GetInt(16844));
					size = PreferredSizeGetter.Apply(saveButton);
					// Enforces a minimum width on the save button. For example, if the threshold
					// were 80 and the button preferred 40×23, the size becomes the coded
					// replacement width by 23. A button already at or above the threshold keeps
					// its preferred size.
					if(WidthGetter.Run(ref size)<NumberCodes.GetInt(16848))
					{
						size = new System.Drawing.Size(NumberCodes.GetInt(16852),HeightGetter.Run(ref size));
					}
					ComponentHolder061.Apply(saveItem,size);
					ServiceHolder72.Apply(saveItem,ComponentHolder017.Apply(saveItem));
				}
				finally
				{
					LayoutResumer.Apply(layout);
				}
			}
			finally
			{
				LayoutResumer.Run(this);
			}
		}
		/// <summary>
		/// Fits the panel to its layout. The minimum size is cleared first so the panel can be set
		/// to a coded interim size, and the final height is the layout root's measured height plus
		/// the height of the Size derived from the panel's padding. For example, a root height of
		/// 200 plus a padding height of 10 gives 210 at the coded width. The resulting size then
		/// becomes the minimum size, and the size is applied again.
		/// </summary>
		void OnLayoutChanged(object sender,System.EventArgs args)
		{
			// The locals are declared before the try so that ErrorReporter.Capture receives
			// whatever values they held when a step failed.
			DevExpress.XtraLayout.LayoutControl layoutControl = default(DevExpress.XtraLayout.LayoutControl);
			System.Drawing.Size size = default(System.Drawing.Size);
			System.Windows.Forms.Padding padding = default(System.Windows.Forms.Padding);
			try
			{
				layoutControl = SenderLayoutGetter.AsLayoutControl(sender);
				MinimumSizeSetter.Apply(this,System.Drawing.Size.Empty);
				ControlSizeSetter.Apply(this,new System.Drawing.Size(NumberCodes.GetInt(16560),NumberCodes.GetInt(16564)));
				ReportSettingsPanel panel = this;
				int width = NumberCodes.GetInt(16568);
				size = InstanceHolder103.Apply(ServiceHolder33.Apply(layoutControl));
				int height = HeightGetter.Run(ref size);
				padding = Holder068.Run(this);
				size = InstanceHolder0452.Run(ref padding);
				ControlSizeApplier.Run(panel,new System.Drawing.Size(width,height+HeightGetter.Run(ref size)));
				MinimumSizeSetter.Apply(this,ControlScrollSetter.Apply(this,SizeGetter.Run(this)));
				ControlSizeSetter.Apply(this,StateHolder49.Apply(this));
			}
			catch(Exception ex)
			{
				ErrorReporter.Capture(ex,this,sender,args,layoutControl,size,padding);
				throw;
			}
		}
		/// <summary>
		/// On each edit, the editor's text goes through StringTransform into the static
		/// ErrorReporter.PendingText, which is shared and not per panel. A failure is traced and
		/// rethrown.
		/// </summary>
		void OnNameChanged(object sender,System.EventArgs args)
		{
			try
			{
				ErrorReporter.PendingText = StringTransform.Apply(ComponentHolder108.Apply(TextEditConverter.AsTextEdit(sender)));
			}
			catch(Exception ex)
			{
				ErrorReporter.Trace(ex,this,sender,args);
				throw;
			}
		}
		/// <summary>
		/// Opens a save dialog titled with the button's text and a coded filter and extension. It
		/// writes model.Content to the chosen path only when the user confirms.
		/// </summary>
		void OnSaveClick(object sender,System.EventArgs args)
		{
			DevExpress.XtraEditors.SimpleButton button = default(DevExpress.XtraEditors.SimpleButton);
			// These are declared outside the try so the outer catch can report them, including the
			// inner error when showing the message box itself fails.
			System.Windows.Forms.SaveFileDialog dialog = default(System.Windows.Forms.SaveFileDialog);
			Exception error = default(Exception);
			try
			{
				button = SimpleButtonConverter.AsSimpleButton(sender);
				try
				{
					dialog = Holder074.Run();
					DialogTitleSetter.Apply(dialog,ComponentHolder108.Apply(button));
					DialogFilterSetter.Apply(dialog,StringTable.Get(12391));
					DialogExtSetter.Apply(dialog,StringTable.Get(12400));
					// The directory and file name are applied only when non-null and when
					// Holder041's measure of them exceeds a coded threshold. Otherwise the dialog
					// keeps its defaults.
					if(model.Directory!=null)
					{
						if(Holder041.Apply(model.Directory)>NumberCodes.GetInt(16572))
						{
							DialogDirectorySetter.Apply(dialog,model.Directory);
						}
					}
					if(model.FileName!=null)
					{
						if(Holder041.Apply(model.FileName)>NumberCodes.GetInt(16576))
						{
							InstanceHolder055.Apply(dialog,model.FileName);
						}
					}
					// The dialog result is compared as an int with a coded value. Any other result
					// skips writing, so cancelling saves nothing.
					if((int)ServiceHolder131.Apply(dialog)==NumberCodes.GetInt(16580))
					{
						bool saved = ErrorReporter.SaveTo(model.Content,DialogFileNameGetter.Apply(dialog));
					}
				}
				catch(Exception ex)
				{
					// Failures while building or showing the dialog, or while saving, stop here
					// and are shown in a message box rather than propagated. The owner is an open
					// form picked by a coded index when more forms are open than a coded count;
					// otherwise the owner is null.
					error = ex;
					System.Windows.Forms.DialogResult result = MessageBoxService.Show(FormCountGetter.Apply(OpenFormsGetter.Run())>NumberCodes.GetInt(16584)?ServiceHolder140.Apply(OpenFormsGetter.Run(),NumberCodes.GetInt(16588)):null,TreeHolder.Apply(DockingApplication.Resources,StringTable.Get(2513)),InstanceHolder3.Apply(error),MessageBoxCommandsHolder.Value);
				}
			}
			catch(Exception ex)
			{
				// This is reached only by failures outside the inner catch, such as converting the
				// sender or showing the message box. They are captured with the current locals and
				// rethrown.
				ErrorReporter.Capture(ex,this,sender,args,button,dialog,error);
				throw;
			}
		}
        /// <summary>
        /// Returns PairHolder.Pair when ErrorReporter.Validate completes, regardless of the bool it
        /// returns. If validation throws, it returns a pair of a resource caption and the error's
        /// text, so callers receive validation failures as a value and not as an exception.
        /// </summary>
        public System.Tuple<string,string> ValidateReport()
        {
            System.Tuple<string,string> result = default(System.Tuple<string,string>);
            Exception error = default(Exception);
            try
            {
                try
                {
                    bool valid=ErrorReporter.Validate(model.Content);
                    result = PairHolder.Pair;
                }
                catch (Exception ex)
                {
                    error = ex;
                    result = TupleFactory.Run(TreeHolder.Apply(DockingApplication.Resources, StringTable.Get(2513)), InstanceHolder3.Apply(error));
                }
                return result;
            }
            catch (Exception ex)
            {
                // Only failures outside the inner catch reach here, for example while building the
                // error pair. They are traced with the partial result and rethrown.
                ErrorReporter.Trace(ex, this, result, error);
                throw;
            }
        }
	}
}
