/*
 * Writes program output interleaved with hidden tokens, emitting each hidden token just before the
 * first source element that starts after it. One enumerator over HiddenData serves as a shared
 * cursor, so appendHidden must be called for sources in increasing start order, and a token that
 * has been passed is not visited again.
 */
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FourqlParser.Structures.Print
{
    class ProgramPrinterWithHidden : Printer
    {
        public ICollection<HiddenData> HiddenData { get; set; }
        private IEnumerator<HiddenData> HiddenDataEnumerator { get; set; }

        public ProgramPrinterWithHidden(ICollection<HiddenData> hiddenData) : base(true)
        {
            HiddenData = hiddenData;
            // The cursor is moved onto the first item here; a null enumerator means no hidden data
            // remains.
            HiddenDataEnumerator = hiddenData.Count() > 0 ? hiddenData.GetEnumerator() : null;
            if (HiddenDataEnumerator != null)
            {
                HiddenDataEnumerator.MoveNext();
            }
        }

        public ProgramPrinterWithHidden append(Program program)
        {
            appendHidden(program);
            foreach (Module mod in program.Modules)
            {
                append(mod);
            }
            return this;
        }

        private ProgramPrinterWithHidden append(Module module)
        {
            appendHidden(module);
            Append("module");
            Append(module.Name);
            return this;

        }

        public void appendHidden(OutputSource source)
        {
            // A source without parser context consumes no hidden tokens.
            if (source.ParserContext == null)
            {
                return;
            }
            var endLine = source.ParserContext.Start.Line;
            var endColumn = source.ParserContext.Start.Column;
            while (HiddenDataEnumerator != null)
            {
                var line = HiddenDataEnumerator.Current.Token.Line;
                var column = HiddenDataEnumerator.Current.Token.Column;
                if (line < endLine || (line == endLine && column < endColumn))
                {
                    Append(HiddenDataEnumerator.Current.Token.Text);
                    if (!HiddenDataEnumerator.MoveNext())
                    {
                        HiddenDataEnumerator = null;
                    }
                }
                else
                {
                    break;
                }
            }
        }
    }
}
