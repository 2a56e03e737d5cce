namespace App.Grids {
    public sealed partial class BandedGridFilterView : DevExpress.XtraEditors.XtraUserControl {
        private void HandleCalcPreviewText(object e, DevExpress.XtraGrid.Views.Grid.CalcPreviewTextEventArgs k)
        {
            try
            {
                Holder030.Invoke(k, StringTable.Get(3779));
            }
            catch (System.Exception n)
            {
                ErrorReporter.Report(n, this, e, k);
                throw;
            }
        }

        private void HandleRowHeight(object e, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs k)
        {
            try
            {
                RowHeightSetter.Invoke(k, NumberCodes.Get(4384));
            }
            catch (System.Exception l)
            {
                ErrorReporter.Report(l, this, e, k);
                throw;
            }
        }

        private void HandleRowCellCustomDraw(object e, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs k)
        {
            DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView l = default(DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView);
            System.Drawing.Color m = default(System.Drawing.Color);
            System.Data.DataRow n = default(System.Data.DataRow);
            System.Drawing.Rectangle o = default(System.Drawing.Rectangle);
            try
            {
                l = GridViewResolver.Convert(e);
                if (TextComparer.Call(ComponentHolder081.Invoke(ColumnGetter.Invoke(k)), StringTable.Get(6243)) == false)
                {
                    return;
                }

                m = EmptyColorGetter.Call();
                n = DataRowGetter.Invoke(l, ServiceHolder89.Invoke(k));
                if (n == null)
                {
                    return;
                }

                if (NullableColorCaster.Convert(RowFieldReader.Invoke(n, StringTable.Get(2864))) != null)
                {
                    m = ColorUnboxer.Unbox(RowFieldReader.Invoke(n, StringTable.Get(2864)));
                }

                if (NameProbe.Convert(RowFieldReader.Invoke(n, StringTable.Get(2864))) != null)
                {
                    m = ColorResolver.Call(TextUnboxer.Unbox(RowFieldReader.Invoke(n, StringTable.Get(2864))));
                }

                if (ArgbConverter.Call(ref m) != 0)
                {
                    o = BoundsGetter.Invoke(k);
                    Holder057.Call(ref o, NumberCodes.Get(4388), NumberCodes.Get(4392));
                    InstanceHolder19.Invoke(InstanceHolder62.Invoke(k), m, o);
                    DrawHandledSetter.Invoke(k, NumberCodes.Get(4396) != 0);
                }
            }
            catch (System.Exception @as)
            {
                ErrorReporter.ReportWithLocals(@as, this, e, k, l, (object)m, n, (object)o);
                throw;
            }
        }

        private void HandleRowCellStyle(object e, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs k)
        {
            DevExpress.Skins.Skin l = default(DevExpress.Skins.Skin);
            try
            {
                if (InstanceHolder0312.Invoke(k) != highlightedRowHandle)
                {
                    return;
                }
                l = InstanceHolder1112.Call(DefaultLookAndFeelGetter.Call());
                SingletonHolder03.Invoke(AppearanceGetter.Invoke(k), ServiceHolder103.Invoke(SkinColorsGetter.Invoke(l), StringTable.Get(5495)));
                ForeColorSetter.Invoke(AppearanceGetter.Invoke(k), ContrastCalculator.Compute(BackColorGetter.Invoke(AppearanceGetter.Invoke(k))));

            }
            catch (System.Exception x)
            {
                ErrorReporter.ReportWithState(x, this, e, k, l);
                throw;
            }
        }
    }
}
