/*
 * Represents one box in a grid and paints it into the bitmap of the Units collection it belongs
 * to. Units.Add sets its Units and Graphics, and the layout code sets X, Y, W and H; Draw relies
 * on all of these and on Brush. Draw outlines a rounded box and fits the ID and name text into
 * half or 90% of the box height. When the collection shows data, Draw also fits Data into the
 * lower half and wraps it if needed. Font sizes come from AutoFontSize, which scales a 30 pt
 * measurement to the space available.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SolveNor;

namespace GeneralLib
{
    public class Unit
    {

        string id;//单位队ID
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        string baseTag;//显示在队名称前面的数字  如：2号线路单位 以后2移除 
        public string BaseTag
        {
            get { return baseTag; }
            set { baseTag = value; }
        }

        int x;
        public int X
        {
            get { return x; }
            set { x = value; }
        }
        int y;
        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        int w;
        public int W
        {
            get { return w; }
            set { w = value; }
        }
        int h;
        public int H
        {
            get { return h; }
            set { h = value; }
        }

        Graphics graphics;
        internal Graphics Graphics
        {
            get { return graphics; }
            set { graphics = value; }
        }

        Brush brush;
        public Brush Brush
        {
            get { return brush; }
            set { brush = value; }
        }

        Color color_ID;
        public Color IDColor
        {
            get { return color_ID; }
            set { color_ID = value; }
        }
        Color fontColor_Data;
        public Color DataColor
        {
            get { return fontColor_Data; }
            set { fontColor_Data = value; }
        }

        Color lineColor = Color.Red;
        public Color LineColor
        {
            get { return lineColor; }
            // The setter redraws at once, so set it only after Units.Add has given the unit its
            // Units and Graphics; assigning an equal value draws nothing.
            set
            {
                if (lineColor != value)
                {
                    lineColor = value;
                    this.Draw(false);
                }
            }
        }

        int lineBroad = 1;
        public int LineBroad
        {
            get { return lineBroad; }
            // Same redraw rule as LineColor.
            set
            {
                if (lineBroad != value)
                {
                    lineBroad = value;
                    this.Draw(false);
                }
            }
        }

        string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        Units units;
        internal Units Units
        {
            get { return units; }
            set { units = value; }
        }

        public Unit()
        {

            this.IDColor = Color.Yellow;
            this.DataColor = Color.White;
        }

        public virtual void Draw(bool isRemoved)
        {
            // The frame is inset 2 px on each side: a unit at (10,10) sized 100x80 draws its frame
            // at (12,12) sized 96x76.
            Rectangle rect = new Rectangle(this.X + 2, this.Y + 2, this.W - 4, this.H - 4);

            #region 擦除
            Brush brush;
            Pen pen = new Pen(this.Units.BackColor, 1.0f);
            Graphics.DrawRectangle(pen, rect);
            pen.Dispose();
            // On removal the unit's whole box is filled with BackColor, and the method returns
            // before the frame and the text.
            if (isRemoved)
            {
                brush = new SolidBrush(this.Units.BackColor);
                Graphics.FillRectangle(brush, this.X, this.Y, this.W, this.H);
                brush.Dispose();
                return;
            }
            #endregion

            #region 显示框
            brush = this.Brush;

            pen = new Pen(lineColor, lineBroad);
            RoundRect(Graphics, pen, brush, rect, 3);
            pen.Dispose();
            #endregion

            #region 字体信息
            Font font;
            Size szName;//最大宽度和高度
            // Width baseline for the name font: the text fitted is whichever of this and the name
            // has the larger StrLenByte, so a short name is sized no larger than this text allows.
            string strMaxText = "9999 ";//最大行宽 
            font = new Font("Arial", 15, FontStyle.Regular);
            brush = new SolidBrush(IDColor);
            string strName = "";
            // With data shown the name gets half the inset height; otherwise 90% of it.
            if (this.Units.IsShowData)
                szName = new Size(rect.Width, rect.Height / 2);
            else
                szName = new Size(rect.Width, ConvertOper.Convert((rect.Height * 0.9).ToString()).ToInt);
            if (this.Name != null && Name.Length > 0)
            {
                bool isContainsIDOrSeatNum = false;//标记名称有没有包含ID信息在此进行组合
                // With DrawID the text is two lines, ID over name, and it is always used for
                // sizing regardless of its length.
                if (this.Units.DrawID)
                {
                    strName = this.ID + "\r\n" + Name;
                    isContainsIDOrSeatNum = true;
                }
                else
                {
                    strName = Name;

                }
                if (isContainsIDOrSeatNum || PublicFunction.StrLenByte(strName) > PublicFunction.StrLenByte(strMaxText))
                    strMaxText = strName;//单位名称
            }
            else
            {
                // Without a name only the ID is drawn.
                strName = ID;//单位ID
                if (PublicFunction.StrLenByte(strName) > PublicFunction.StrLenByte(strMaxText))
                    strMaxText = strName;
            }
            Font fontOld = font;
            // The name size is clamped to 1–50 points.
            font = new Font(fontOld.Name, AutoFontSize(strMaxText, fontOld, szName, 50f, 1f));
            fontOld.Dispose();

            Rectangle textRectI = new Rectangle(rect.X, rect.Y, szName.Width, szName.Height);
            // Without IsCenterName the text starts at the inset box's top-left corner.
            if (this.Units.IsCenterName)
            {
                // X centers the measured text. For Y, take height 100 and text 30: with data,
                // szName is 50, so top = Y + 100 - 80 = Y + 20, and the text ends at the middle;
                // without data, szName is 90, so top = Y + 100 - 60 = Y + 40.
                SizeF sz_i = Graphics.MeasureString(strName, font);
                if (this.Units.IsShowData)//显示名称时同时还显示数据，名称只能占数据上面一半空间，需要重新设定Y
                    textRectI = new Rectangle(rect.X + (rect.Width - (int)sz_i.Width) / 2,
                                              rect.Y + rect.Height - (szName.Height + (int)sz_i.Height), szName.Width, szName.Height);
                else
                    textRectI = new Rectangle(rect.X + (rect.Width - (int)sz_i.Width) / 2,
                                              rect.Y + rect.Height - (szName.Height + (int)sz_i.Height) / 2, szName.Width, szName.Height);
            }
            Graphics.DrawString(strName, font, brush, textRectI);
            font.Dispose();
            brush.Dispose();
            #endregion

            #region 数据信息
            if (this.Units.IsShowData)
            {
                font = new Font("Arial", 10f);
                brush = new SolidBrush(DataColor);

                szName = new Size(rect.Width, rect.Height / 2);
                string text = this.Data;
                //换行
                float size = AutoFontSize(text, font, szName, 50f, 1f);
                // A single-line fit under 12 pt breaks the text into chunks of pelByte StrLenByte
                // units. pelByte is half the length rounded up, a third when the length is over
                // 80, and never under 20. Length 100 gives pelByte 34, with breaks after 34 and
                // 68, so three lines. Text no longer than pelByte stays whole.
                if (size < 12)//字体小于12的时候
                {
                    int lenByte = PublicFunction.StrLenByte(text);//字节数，1个中文2个字节
                    int pelByte = (lenByte + 1) / 2;
                    if (lenByte > 80)
                        pelByte = (lenByte + 2) / 3;
                    if (pelByte < 20)
                        pelByte = 20;
                    if (lenByte > pelByte)
                    {
                        string wa = "";
                        string w = "";
                        int k = pelByte;
                        for (int j = 0; j < text.Length; j++)
                        {
                            char c = text[j];
                            wa = wa + c;
                            w = w + c;
                            // wa holds the text so far without breaks, so k is compared to the
                            // unbroken length. A break follows the character that reaches k, and
                            // that includes the last one when the length hits k exactly.
                            if (PublicFunction.StrLenByte(wa) >= k)
                            {
                                w = w + "\r\n";
                                k = k + pelByte;

                            }
                        }
                        text = w;
                    }
                }

                fontOld = font;
                // The possibly wrapped text is refitted into the lower half.
                font = new Font(fontOld.Name, AutoFontSize(text, fontOld, szName, 50f, 1f));
                fontOld.Dispose();

                SizeF sz = Graphics.MeasureString(text, font);


                // Right-aligned by measured width and centered in the lower half: height 100,
                // szName 50 and text 20 give top = Y + 100 - 35 = Y + 65.
                Rectangle textRect = new Rectangle(rect.X + rect.Width - (int)sz.Width,
                                         rect.Y + rect.Height - (szName.Height + (int)sz.Height) / 2, szName.Width, szName.Height);

                Graphics.DrawString(text, font, brush, textRect);
                font.Dispose();
                brush.Dispose();

            }
            #endregion


        }



        /// <summary>
        /// Redraws into the shared bitmap, then copies only the X, Y, W, H region onto gc; Clone
        /// throws if that region is not inside Units.Bitmap.
        /// </summary>
        public virtual void Draw(Graphics gc, bool isRemoved)
        {
            Draw(isRemoved);
            Bitmap bmp = this.Units.Bitmap.Clone(new Rectangle(this.X, this.Y, this.W, this.H), System.Drawing.Imaging.PixelFormat.Undefined);
            gc.DrawImage(bmp, this.X, this.Y, this.W, this.H);
            bmp.Dispose();
        }

        private void DrawText(string text, Font fo, Brush br, Rectangle rect, int alignX, int alignY)
        {
            Graphics.DrawString(text, fo, br, rect);
        }

        /// <summary>
        /// Measures str at 30 pt and scales the size linearly to the box. It uses the width ratio
        /// when the text is proportionally wider than the box and the height ratio otherwise.
        /// Example: 200x46 text at 30 pt against a 100x40 box gives 4.35 &gt; 2.5, so 30 * 100 /
        /// 200 = 15. The result is clamped to [sizeMin, sizeMax], and a null or empty str is
        /// measured as "A".
        /// </summary>
        private float AutoFontSize(string str, Font fo, Size sz, float sizeMax, float sizeMin)
        {
            Font fonttemp;
            float newSize = 12;
            fonttemp = new Font(fo.Name, 30.0f, fo.Style, fo.Unit, fo.GdiCharSet, fo.GdiVerticalFont);
            if (str == null)
                str = "";
            if (str.Length < 1)
                str = "A";
            SizeF sizefTemp = Graphics.MeasureString(str, fonttemp);
            if (sizefTemp.Width / sizefTemp.Height > (float)sz.Width / (float)sz.Height)//调整size
            {
                newSize = fonttemp.Size * (float)sz.Width / sizefTemp.Width;
            }
            else
            {
                newSize = fonttemp.Size * (float)sz.Height / sizefTemp.Height;
            }
            fonttemp.Dispose();
            if (newSize > sizeMax)
                newSize = sizeMax;
            if (newSize < sizeMin)
                newSize = sizeMin;
            return newSize;
        }

        /// <summary>
        /// Adds a quarter arc of diameter cornerRadius*2 at each corner, starting top-left and
        /// going clockwise. GraphicsPath joins each added segment to the previous one, and
        /// CloseFigure joins the end to the start. The caller disposes the path.
        /// </summary>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }
        /// <summary>
        /// Fills before outlining so the pen stroke lies on top of the fill.
        /// </summary>
        public static void RoundRect(Graphics g, Pen pen, Brush brush, Rectangle rect, int cornerRadius)
        {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }



    }
}
