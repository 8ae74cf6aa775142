using System;
using System.Collections.Generic;
using MisaBex.UnrealScriptDomainObjectModel.Base;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Position index of the model elements of one parse (the list BuildInfrustructure fills, in
    /// source order). Lines are one-based, as the parser counts them; columns are zero-based.
    /// </summary>
    public class PositionsElements
    {
        private static readonly BaseElement[] none = new BaseElement[0];
        private readonly Dictionary<int, List<BaseElement>> elementsByLine = new Dictionary<int, List<BaseElement>>();

        public PositionsElements(IList<BaseElement> elements)
        {
            Elements = elements ?? new List<BaseElement>();
            foreach (var element in Elements)
            {
                var location = element != null ? element.CurrentLocationSpan : null;
                if (location == null)
                {
                    continue;
                }
                List<BaseElement> list;
                if (!elementsByLine.TryGetValue(location.StartLine, out list))
                {
                    elementsByLine[location.StartLine] = list = new List<BaseElement>();
                }
                list.Add(element);
            }
        }

        public IList<BaseElement> Elements { get; private set; }

        /// <summary>
        /// The elements that start on the one-based line, in source order; empty when there are none.
        /// </summary>
        public IEnumerable<BaseElement> FindElementsByLocation(int line)
        {
            List<BaseElement> list;
            return elementsByLine.TryGetValue(line, out list) ? (IEnumerable<BaseElement>)list : none;
        }

        /// <summary>
        /// The innermost element whose span holds the one-based line and the column (its end
        /// column included, so a caret just after a name finds the name). When no span holds it,
        /// the element of that line nearest to the column; null when the line has none.
        /// </summary>
        public BaseElement FindClosestDomElementByLineColumn(int line, int col)
        {
            BaseElement best = null;
            foreach (var element in Elements)
            {
                var location = element != null ? element.CurrentLocationSpan : null;
                if (location == null || Compare(location.StartLine, location.StartColumn, line, col) > 0 ||
                    Compare(line, col, location.EndLine, location.EndColumn) > 0)
                {
                    continue;
                }
                // Spans that hold one point are nested, so the later of two equal spans is the
                // deeper element.
                if (best == null || (Compare(location.StartLine, location.StartColumn, best.CurrentLocationSpan.StartLine, best.CurrentLocationSpan.StartColumn) >= 0 &&
                                     Compare(location.EndLine, location.EndColumn, best.CurrentLocationSpan.EndLine, best.CurrentLocationSpan.EndColumn) <= 0))
                {
                    best = element;
                }
            }
            if (best != null)
            {
                return best;
            }

            int bestDistance = int.MaxValue;
            foreach (var element in FindElementsByLocation(line))
            {
                var location = element.CurrentLocationSpan;
                int distance = location.EndLine > line ? Math.Abs(location.StartColumn - col)
                    : Math.Min(Math.Abs(location.StartColumn - col), Math.Abs(location.EndColumn - col));
                if (distance <= bestDistance)
                {
                    bestDistance = distance;
                    best = element;
                }
            }
            return best;
        }

        private static int Compare(int line1, int col1, int line2, int col2)
        {
            return line1 != line2 ? line1.CompareTo(line2) : col1.CompareTo(col2);
        }
    }
}
