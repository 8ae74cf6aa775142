/*
 * Extends the GPPG shift-reduce parser over BaseElement values and LexLocationEx locations,
 * declaring its per-parse state fields.
 */
namespace MisaBex.UnrealScriptParser
{
  using System.Collections.Generic;
  using MisaBex.UnrealScriptDomainObjectModel.Base;
  using QUT.Gppg;

  public partial class Parser: ShiftReduceParser<BaseElement, LexLocationEx>
  {
    /// <summary>
    /// Static, so one map is shared by every parser instance.
    /// </summary>
    private static Dictionary<int, string> aliasses;

    private BaseElement root;
        private Scanner Scanner;
                private bool dq;
  }
}
