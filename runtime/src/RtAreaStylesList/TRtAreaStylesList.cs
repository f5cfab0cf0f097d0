/*
 * After the base click, Click raises mValueChanged when one is set, then hands the current
 * AreaStyle to FLink; the nested class records TRtAreaStylesList's type handle in a static
 * instance.
 */
namespace RtAreaStylesList
{
    public partial class TRtAreaStylesList
    {
        public class __n17dfd15f5221604a3c750886 : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public static __n17dfd15f5221604a3c750886 __nb235c1e93c71e7796b98d39c = new __n17dfd15f5221604a3c750886();

            public __n17dfd15f5221604a3c750886()
            {
                FInstanceTypeHandle = typeof(TRtAreaStylesList).TypeHandle;
            }
        }

        protected internal override void Click()
        {
            base.Click();
            if (mValueChanged != null)
                mValueChanged(this);
            FLink.SetLink(AreaStyle);
        }
    }
}
