/*
 * Prints plain text across as many pages as it needs, using the font stored in
 * Settings.Instance.MailFont. PrintText stores the text and resets the position, then
 * PrintDocument.Print raises printDocument_PrintPage once per page. Each call resumes at
 * printingPosition, fills the margin area line by line, and sets HasMorePages until the whole text
 * has been consumed.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;

namespace ImaDokoBoard
{
    /// <summary>
    /// メールの印刷に関する処理を制御するクラス
    /// </summary>
    class Print
    {
        /// <summary>
        /// 印刷
        /// </summary>
        private PrintDocument printDocument;

        /// <summary>
        /// 印刷
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return printDocument; }
            set { printDocument = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Print()
        {
            FontConverter fontConverter = new FontConverter();
            // Settings must already be loaded here, because the font string is converted once and
            // reused for every page.
            this.printFont = (Font)fontConverter.ConvertFromString(Settings.Instance.MailFont);

            //印刷
            this.printDocument = new PrintDocument();
            this.printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        }

        /// <summary>
        /// テキストを印刷
        /// </summary>
        public void PrintText(string s)
        {
            this.printingText = s;
            // Position 0 tells the page handler that this is the first page, which is when line
            // endings get normalized.
            this.printingPosition = 0;

            this.printDocument.Print();
        }

        /// <summary>
        /// 印刷文字列格納領域
        /// </summary>
        private string printingText;

        /// <summary>
        /// 印刷位置
        /// </summary>
        private int printingPosition;

        /// <summary>
        /// 文字フォント
        /// </summary>
        private Font printFont;

        /// <summary>
        /// 印刷
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Normalizing only on the first page keeps printingPosition valid, since the
            // replacements change the string's length.
            if (this.printingPosition == 0)
            {
                // 改行コードを、".NET Frameworkで標準的に扱われている '\n' に統一する
                this.printingText = this.printingText.Replace("\r\n", "\n");
                this.printingText = this.printingText.Replace("\r", "\n");
            }

            int x = e.MarginBounds.Left;
            int y = e.MarginBounds.Top;

            // A line is drawn only if a full font height still fits above the bottom margin; an
            // empty text skips the loop and finishes on one blank page.
            while (e.MarginBounds.Bottom > y + this.printFont.Height && this.printingPosition < this.printingText.Length)
            {
                string line = "";

                while (true)
                {
                    // A newline ends the line and is skipped. Past the end, the position also
                    // moves one beyond Length, which the check after the loop still treats as
                    // done.
                    if (this.printingPosition >= this.printingText.Length || this.printingText[this.printingPosition] == '\n')
                    {
                        printingPosition++;
                        break;
                    }
                    else
                    {
                        line = line + this.printingText[this.printingPosition].ToString();

                        // When adding a character makes the line too wide, that character is
                        // removed and printingPosition is not advanced, so it starts the next
                        // line. For example, if only 10 characters fit, a 12-character line prints
                        // 10 and wraps the last 2.
                        if (e.Graphics.MeasureString(line, this.printFont).Width > e.MarginBounds.Width)
                        {
                            line = line.Substring(0, line.Length - 1);
                            break;
                        }

                        this.printingPosition++;
                    }
                }

                e.Graphics.DrawString(line, this.printFont, Brushes.Black, x, y);
                y += (int)this.printFont.GetHeight(e.Graphics);
            }

            if (this.printingPosition >= this.printingText.Length)
            {
                e.HasMorePages = false;
                // Resetting to 0 makes the next PrintText or Print call start from the beginning
                // again.
                this.printingPosition = 0;
            }
            else
            {
                e.HasMorePages = true;
            }
        }
    }
}
