using System;
using System.Collections.Generic;
using DevExpress.XtraBars.Docking2010.Views;
using Microsoft.VisualBasic.ApplicationServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : WindowsFormsApplicationBase, IDisposable
    {
        /// <summary>
        /// Walks every document of the manager's view and passes each found ribbon (and an object
        /// derived from it) to InstanceHolder82 with a flag read from NumberCodes, then merges the
        /// active document's ribbon into the shell form's component.
        /// </summary>
        private void SyncDocumentPanels()
        {
            // Returns with no change if the shell form, the manager or its view value is missing,
            // so the calls below never receive null from these.
            if (ShellForm == null || DocumentManager == null || Holder110.Invoke(DocumentManager) == null)
            {
                return;
            }

            // Runs on the shell form's component before the loop and before the merge at the end.
            ComponentHolder129.Invoke(InstanceHolder117.Invoke(ShellForm));

            IEnumerator<BaseDocument> documents = ComponentHolder068.Invoke(ComponentHolder135.Invoke(Holder110.Invoke(DocumentManager)));
            // The finally block disposes the enumerator even when a call inside the loop throws.
            try
            {
                while (EnumeratorAdvancer.Invoke(documents))
                {
                    BaseDocument document = InstanceHolder9.Invoke(documents);
                    if (SingletonHolder17.Invoke(document))
                    {
                        continue;
                    }

                    // Documents that cast to the panel type are handled only when ServiceHolder21
                    // returns true; all other documents go straight on.
                    if ((object)PanelCaster.TryCast(document) != null && !ServiceHolder21.Invoke(document))
                    {
                        continue;
                    }

                    // The host is sought on the document first, then on the object
                    // ComponentHolder105 returns for it.
                    IRibbonHost host = RibbonHostCaster.TryCast(document) ?? RibbonHostCaster.TryCast(ComponentHolder105.Invoke(document));
                    if (host == null)
                    {
                        continue;
                    }

                    if ((object)host.Ribbon != null)
                    {
                        InstanceHolder82.Invoke(host.Ribbon, NumberCodes.Get(1948) != 0);
                    }

                    if ((object)host.Ribbon != null && (object)Holder076.Invoke(host.Ribbon) != null)
                    {
                        // Uses a second code, so the derived object's flag can differ from the
                        // ribbon's.
                        InstanceHolder82.Invoke(Holder076.Invoke(host.Ribbon), NumberCodes.Get(1952) != 0);
                    }
                }
            }
            finally
            {
                if (documents != null)
                {
                    ComponentDisposer.Invoke(documents);
                }
            }

            // The active document goes through the same panel check and host lookup as in the loop
            // before its ribbon is merged.
            var activeDocument = InstanceHolder153.Invoke(Holder110.Invoke(DocumentManager));
            if ((object)activeDocument == null)
            {
                return;
            }

            if ((object)PanelCaster.TryCast(activeDocument) != null && !ServiceHolder21.Invoke(activeDocument))
            {
                return;
            }

            IRibbonHost activeHost = RibbonHostCaster.TryCast(activeDocument) ?? RibbonHostCaster.TryCast(ComponentHolder105.Invoke(activeDocument));
            if (activeHost != null && (object)activeHost.Ribbon != null)
            {
                RibbonMerger.Invoke(InstanceHolder117.Invoke(ShellForm), activeHost.Ribbon);
            }
        }
    }
}
