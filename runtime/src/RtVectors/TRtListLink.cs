/*
 * Field data link that calls OnUpdateData when a bound field changes, when a record is updated, or
 * when a dataset change alters the record count; the base handling always runs first.
 */
namespace RtVectors {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Delphi.System;
    using Borland.Vcl.Db;
    
    [TUnitNameAttribute("RtVectors")]
    public class TRtListLink : TFieldDataLink {
        internal int FLastCount;
        protected internal override void DataEvent(Borland.Vcl.TDataEvent Event, object Info) {
            switch (Event) {
                case Borland.Vcl.TDataEvent.deFieldChange:
                case Borland.Vcl.TDataEvent.deUpdateRecord:
                    base.DataEvent(Event, Info);
                    this.OnUpdateData(this);
                    break;
                case Borland.Vcl.TDataEvent.deDataSetChange:
                    base.DataEvent(Event, Info);
                    // The record count is compared with the last value seen, so a dataset change
                    // that keeps the count fires nothing. FLastCount starts at 0, so a change
                    // fires only once the dataset has records.
                    if ((this.DataSet.RecordCount != this.FLastCount)) {
                        this.FLastCount = this.DataSet.RecordCount;
                        this.OnUpdateData(this);
                    }
                    break;
                default:
                    base.DataEvent(Event, Info);
                    break;
            }
        }
        public TRtListLink() {
            this.FLastCount = 0;
        }
        static TRtListLink() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RtVectors.Units.RtVectors).TypeHandle);
        }
    }
}
