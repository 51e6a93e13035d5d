/*
 * Transparency percent and square side size that ColorForm.Update applies to a fly.
 */
using System;
namespace LayoutIndicator.App_Code.Forms
{
    public class IndicatorFormUpdateSettings
    {
        public UInt32 transparency { get; set; }
        public UInt32 size { get; set; }
    }
}
