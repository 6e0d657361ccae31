/*
 * Event arguments that carry one RenderedScore, given to the constructor and replaceable later
 * through its public setter.
 */
using System;

namespace SPAInternal.Controls
{
    public class ColorGaugeChangeThresholdEventArgs : EventArgs
    {
        public SPAInternal.Objects.RenderedScore RenderedScore { get; set; }
        public ColorGaugeChangeThresholdEventArgs(SPAInternal.Objects.RenderedScore renderedScore)
        {
            this.RenderedScore = renderedScore;
        }
    }
}
