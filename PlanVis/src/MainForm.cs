/*
 * Declares a main form that adds nothing and inherits all behavior from ExtendedMainForm.
 */
using Teldevex.Heureka.ApplicationLayer.Common;

namespace Teldevex.Heureka.ApplicationLayer.PlanVis
{
    public class MainForm : ExtendedMainForm
    {
    }
}
