using System;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace RenroZa
{
    public class PageEventHelper : PdfPageEventHelper
    {
        BaseFont RunDateFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
        PdfContentByte cb;
        PdfTemplate template;

        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            cb = writer.DirectContent;
            // Created once per document so the closing count can be written into it after all
            // pages exist.
            template = cb.CreateTemplate(50, 50);
        }

        /// <summary>
        /// Runs for every finished page and draws "Page N of M" in grey 8 pt Helvetica, 30 points
        /// below the bottom margin at the left margin; M is the shared template, filled at close.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);

            int pageN = writer.PageNumber;
            String text = "Page " + pageN + " of ";
            float len = RunDateFont.GetWidthPoint(text, 8);

            Rectangle pageSize = document.PageSize;
            cb.SetRgbColorFill(100, 100, 100);
            cb.BeginText();
            cb.SetFontAndSize(RunDateFont, 8);
            cb.SetTextMatrix(document.LeftMargin, pageSize.GetBottom(document.BottomMargin) - 30);
            cb.ShowText(text);
            cb.EndText();
            cb.AddTemplate(template, document.LeftMargin + len, pageSize.GetBottom(document.BottomMargin) - 30);
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);

            // Writes the total page count into the shared template; PageNumber has already moved
            // one past the last page by close, hence the minus one.
            template.BeginText();
            template.SetFontAndSize(RunDateFont, 8);
            template.SetTextMatrix(0, 0);
            template.ShowText("" + (writer.PageNumber - 1));
            template.EndText();
        }
    }
}
