/*
 * Holds a set of Unit boxes and draws them all into one shared bitmap. Units with an ID sit in an
 * ordered dictionary keyed by ID, and those without sit in a list; integer indexing runs through
 * the ID'd ones first. Add gives each unit this collection and its Graphics, which Unit.Draw
 * needs. InitUnitsLayout or InitUnitsLayoutAtuo recreate the bitmap and set every unit's X, Y, W
 * and H. DrawAllUnits or DrawVisibleUnits then paint units into the bitmap and copy it onto a
 * target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;


namespace GeneralLib
{
    public class Units
    {
        Bitmap bitmap;
        public Bitmap Bitmap
        {
            get { return bitmap; }
            private set { bitmap = value; }
        }


        /// <summary>
        /// When true, units draw their ID above the name, and SortByValue puts the ID into its sort
        /// key.
        /// </summary>
        public bool DrawID = true;

        /// <summary>
        /// Units with a non-empty ID, keyed by ID in insertion or sort order; units without an ID
        /// are kept in colUnitsNoID and always follow them in integer indexing.
        /// </summary>
        OrderedDictionary colUnits = new OrderedDictionary();
        ArrayList colUnitsNoID = new ArrayList();
        /// <summary>
        /// Every unit added later draws through this Graphics until InitUnitsLayout replaces the
        /// bitmap and Graphics.
        /// </summary>
        public Units(int width, int height)
        {
            this.Bitmap = new Bitmap(width, height);

            this.Graphics = Graphics.FromImage(this.Bitmap);
            this.BackColor = Color.Black;
        }

        Image backImage;
        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; }
        }

        /// <summary>
        /// 是否显示数据，否则显示名称
        /// </summary>
        bool isShowData = false;
        public bool IsShowData
        {
            get { return isShowData; }
            set { isShowData = value; }
        }


        
        /// <summary>
        /// 是否让名称绘制的文字显示在中间
        /// 如果当仅仅绘制名称而不绘制数据时要设定为真
        /// </summary>
        bool isCenterName = false;
        public bool IsCenterName
        {
            get { return isCenterName; }
            set { isCenterName = value; }
        }

        Graphics graphics;
        private Graphics Graphics
        {
            get { return graphics; }
            set { graphics = value; }
        }


        Color backColor;
        public Color BackColor
        {
            get { return backColor; }
            set { this.backColor = value; }
        }
        /// <summary>
        /// Reorders ID'd units by a text key: Data ("Z" when empty), then the ID left-padded with
        /// zeros to 12, then the name. With equal Data, IDs "7" and "12" become 000000000007 and
        /// 000000000012, so they order numerically. Data still compares as text, so "10" precedes
        /// "9". Units without an ID are not moved. Returns false when there are no ID'd units.
        /// </summary>
        public bool SortByValue()
        {
            if (colUnits.Count < 1)
                return false;
            bool isSorted = false;
            try
            {
                Dictionary<string, string> dicSort = new Dictionary<string, string>();
                foreach (DictionaryEntry ent in colUnits)
                {
                    string key = ent.Key.ToString();
                    string i = this[key].ID;
                    string n = this[key].Name;
                    string v = this[key].Data;
                    if (string.IsNullOrEmpty(v))
                        v = "Z";
                    if (DrawID)
                        dicSort.Add(key, v + "_" + i.PadLeft(12, '0') + "_" + n);
                    else
                        dicSort.Add(key, v + "_" + n);
                }
                // OrderBy uses the default string comparison; the sorted pairs are copied to a new
                // dictionary and enumerated to rebuild colUnits in that order.
                dicSort = dicSort.OrderBy(o => o.Value).ToDictionary(k => k.Key, v => v.Value);

                OrderedDictionary dic = new OrderedDictionary();
                foreach (KeyValuePair<string, string> kp in dicSort)
                {
                    string key = kp.Key;
                    dic.Add(key, colUnits[key]);
                }
                colUnits = dic;
                isSorted = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return isSorted;

        }
        /// <summary>
        /// Reorders ID'd units by key, treating a key as a number only when it is an int's exact
        /// text: "10", "2", "3" sort as 2, 3, 10. A key like "007" stays text. When numbers and
        /// text are mixed, Array.Sort throws on comparing them, the exception is ignored, and the
        /// array is used in whatever order it then holds.
        /// </summary>
        public bool Sort()
        {
            if (colUnits.Count < 1)
                return false;
            bool isSorted = false;
            try
            {
                object[] arrays = new object[colUnits.Count];
                int i = 0;
                foreach (DictionaryEntry ent in colUnits)
                {
                    int k = 0;
                    if (int.TryParse(ent.Key.ToString(), out k) && k.ToString() == ent.Key.ToString())
                    {
                        arrays[i] = k;
                    }
                    else
                    {
                        arrays[i] = ent.Key;
                    }
                    i++;
                }
                try
                {
                    Array.Sort(arrays);
                }
                catch
                {

                }

                OrderedDictionary dic = new OrderedDictionary();
                for (int j = 0; j < arrays.Length; j++)
                {
                    // ToString gives back the original key, because only keys equal to their int's
                    // text were converted.
                    string key = arrays[j].ToString();
                    dic.Add(key, colUnits[key]);
                }

                colUnits = dic;
                isSorted = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return isSorted;

        }
        public int Count
        {
            get
            {
                // Indexes 0 to CountHaveID - 1 address ID'd units, and higher ones address
                // colUnitsNoID.
                return colUnits.Count + colUnitsNoID.Count;
            }
        }

        public int CountHaveID
        {
            get
            {
                return colUnits.Count;
            }
        }
        public int CountNoID
        {
            get
            {
                return colUnitsNoID.Count;
            }
        }

        public Unit this[string key]
        {
            get
            {
                // An empty key returns the first unit without an ID, or null; a non-empty key
                // returns null when absent.
                if (key.Length > 0)
                {
                    if (colUnits.Contains(key))
                        return (Unit)colUnits[key];
                    else
                        return null;
                }
                else
                {
                    if (colUnitsNoID.Count > 0)
                        return (Unit)colUnitsNoID[0];
                    else
                        return null;
                }
            }
            private set
            {
                if (colUnits.Contains(key))
                    colUnits[key] = value;
            }
        }


        public Unit this[int index]
        {
            get
            {
                // With 3 ID'd units and 2 without, index 4 returns colUnitsNoID[1].
                if (index < colUnits.Count)
                {
                    return (Unit)colUnits[index];
                }
                else
                {
                    if (colUnitsNoID.Count > 0)
                        return (Unit)colUnitsNoID[index - colUnits.Count];
                    else
                        return null;
                }
            }
            private set
            {
                if (index < colUnits.Count)
                {
                    colUnits[index] = value;
                }
                else
                {
                    colUnitsNoID[index - colUnits.Count] = value;
                }

            }
        }

        public Unit GetUnitNoID(int index)
        {
            return (Unit)colUnitsNoID[index];
        }

        /// <summary>
        /// A duplicate ID returns false and leaves the unit unattached. A null or empty ID always
        /// succeeds, so the same no-ID unit can be added more than once.
        /// </summary>
        public bool Add(Unit unit)
        {
            if (unit.ID != null && unit.ID.Length > 0)
            {
                if (colUnits.Contains(unit.ID))
                {
                    return false;
                }
                else
                {
                    unit.Units = this;
                    unit.Graphics = Graphics;
                    colUnits.Add(unit.ID, unit);

                    return true;
                }
            }
            else
            {
                unit.Units = this;
                unit.Graphics = Graphics;
                colUnitsNoID.Add(unit);
                return true;
            }
        }

        /// <summary>
        /// Only ID'd units can be removed by key; no-ID units need RemoveAt. Nothing is redrawn.
        /// </summary>
        public void Remove(string key)
        {
            if (colUnits.Contains(key))
            {
                colUnits.Remove(key);
            }
        }
        /// <summary>
        /// Uses the same combined numbering as this[int]; an out-of-range index is ignored.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0 && index < colUnits.Count)
            {
                colUnits.RemoveAt(index);
            }
            else
            {
                int newIndex = index - colUnits.Count;
                if (newIndex >= 0 && newIndex < colUnitsNoID.Count)
                {
                    colUnitsNoID.RemoveAt(newIndex);
                }
            }
        }

        /// <summary>
        /// Paints the whole bitmap with BackImage stretched to its size, or with BackColor when
        /// there is no image or drawing it fails.
        /// </summary>
        private void DrawBack()
        {
            if (this.BackImage == null)
            {
                Graphics.Clear(this.BackColor);
            }
            else
            {

                try
                {
                    //改变图像
                    Graphics.DrawImage(this.BackImage, 0, 0, this.Bitmap.Width, this.Bitmap.Height);
                }
                catch (Exception)
                {
                    Graphics.Clear(BackColor);
                }

            }
        }

        /// <summary>
        /// The background is painted before the lists are emptied, so the bitmap afterwards shows
        /// no units.
        /// </summary>
        public void Clear()
        {
            DrawBack();
            colUnits.Clear();
            colUnitsNoID.Clear();
        }

        public bool Contains(string key)
        {
            return colUnits.Contains(key);
        }

        /// <summary>
        /// 初始化拓扑布局中各个单位的坐标
        /// </summary>
        public void InitUnitsLayout(int colCount, int width, int height)
        {
            // Recreates the bitmap at width x height, hands the new Graphics to every unit, then
            // places units row by row on a grid of maxCols columns. colCount must be at least 1,
            // because 0 makes Count / maxCols throw, and the catch only logs the error without a
            // dialog.
            try
            {
                GC.Collect();
                if (Count < 1)
                    return;
                if (width < 1 || height < 1)
                    return;
                Graphics oldGraphics = Graphics;
                this.Bitmap = new Bitmap(width, height);
                Graphics = Graphics.FromImage(this.Bitmap);
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].Graphics = this.Graphics;
                }
                // The old bitmap is left to the GC above: FrmVoteDetail and FrmKeypadTest show it
                // as picMap.BackgroundImage until their next SetBitmap.
                if (oldGraphics != null)
                    oldGraphics.Dispose();
                    
                    
                // Example with 12 units, colCount 5 and 600x400: maxCols is 5 and maxRows is 3.
                // The margins are rx = 600 / 7 / 3 ≈ 28.6 and ry = 400 / 5 / 2 = 40, and each cell
                // is 108.57 x 106.67. The first unit gets X = 109 - 80 = 29, Y = 107 - 67 = 40, W
                // 109, H 107.
                int maxCols, maxRows;
                if (Count < colCount)//如果单位总和小于每行能显示的
                {
                    maxCols = Count;
                }
                else
                {
                    maxCols = colCount;
                }
                maxRows = Count / maxCols;
                if (Count % maxCols != 0)
                    maxRows++;

                double wAdd = Convert.ToDouble(width) / (maxCols + 2);
                double hAdd = Convert.ToDouble(height) / (maxRows + 2);
                double rx, ry;
                if (Count > 0)
                {
                    rx = wAdd / 3;
                    ry = hAdd / 2;
                    wAdd = (Convert.ToDouble(width) - rx * 2) / maxCols;
                    hAdd = (Convert.ToDouble(height) - ry * 2) / maxRows;
                }
                else
                {
                    rx = wAdd;
                    ry = hAdd;
                }
                int x, y;
                x = 1;
                y = 1;

                for (int i = 0; i < this.Count; i++)
                {
                    if (x > maxCols)
                    {
                        x = 1;
                        y++;
                    }
                    // The second term shifts the grid so column 1 begins at rx and row 1 at ry;
                    // each term is rounded separately, so positions can differ by a pixel.
                    this[i].X = Convert.ToInt32(x * wAdd) + Convert.ToInt32(rx - wAdd);
                    this[i].Y = Convert.ToInt32(y * hAdd) + Convert.ToInt32(ry - hAdd);
                    this[i].W = Convert.ToInt32(wAdd);
                    this[i].H = Convert.ToInt32(hAdd);
                    x++;
                }
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }
        /// <summary>
        /// 初始化拓扑布局中各个单位的坐标
        /// </summary>
        public void InitUnitsLayoutAtuo(int unitCountClient, int widthClient, int heightClient, PictureBox controlClient, double hPer = 0d)
        {
            // Makes the picture box taller when Count exceeds unitCountClient, never shorter than
            // heightClient - 3. It then lays out the grid at the new height.
            try
            {
                int heightMin = heightClient - 3;
                int adviseHeight = heightMin * Count / unitCountClient;
                if (adviseHeight < heightMin)
                    adviseHeight = heightMin;
                controlClient.Height = adviseHeight;
                widthClient = controlClient.ClientSize.Width;

                // Columns come from the square root of Count * width / height times a factor: hPer
                // if positive, else 0.8 with data and 0.65 without. The division is done in
                // integers before the factor applies. Example: 400 units, width 1000, height 2000
                // give 200 * 0.8 = 160, whose square root truncates to 12.
                int colCount = (int)Math.Sqrt(Count * widthClient / adviseHeight * 0.8);
                if (hPer > 0)
                {
                    colCount = (int)Math.Sqrt(Count * widthClient / adviseHeight * hPer);
                }
                else
                {
                    if (IsShowData)
                        colCount = (int)Math.Sqrt(Count * widthClient / adviseHeight * 0.8);
                    else
                        colCount = (int)Math.Sqrt(Count * widthClient / adviseHeight * 0.65);
                }
                // 12 rounds down to 10: a multiple of 5 with a floor of 5. MaxColCount is applied
                // last, so it can still lower the value below 5.
                colCount = colCount / 5 * 5;
                if (colCount < 5)
                    colCount = 5;
                if (MaxColCount > 0)
                {
                    if (colCount > MaxColCount)
                        colCount = MaxColCount;
                }

                this.InitUnitsLayout(colCount, widthClient, adviseHeight);
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        /// <summary>
        /// 单位每行显示列数量
        /// 当0时系统自动计算
        /// </summary>
        int maxColCount = 0;
        public int MaxColCount
        {
            get { return maxColCount; }
            set { maxColCount = value; }
        }
        public void InitUnitsLayoutAtuo(int widthClient, int heightClient, PictureBox controlClient)
        {
            // Allows about 5000 square pixels per unit, at least 5: a 1000x403 client gives 80.
            int unitCountClient = widthClient * heightClient / 5000;
            if (unitCountClient < 5)
                unitCountClient = 5;
            this.InitUnitsLayoutAtuo(unitCountClient, widthClient, heightClient, controlClient);

        }

        /// <summary>
        /// Repaints the background and every unit into the bitmap, then copies it to gc at the
        /// origin; any exception is dropped without logging.
        /// </summary>
        public void DrawAllUnits(Graphics gc)
        {
            try
            {
                GC.Collect();
                DrawBack();
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].Draw(false);
                }

                gc.DrawImage(this.Bitmap, 0, 0);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Redraws only units whose box overlaps the container's client area, shifting Y by
        /// controlMap.Top, then copies the whole bitmap onto controlMap. The background is not
        /// repainted, so units outside keep their last drawing. Example: Top -500 and unit Y 600
        /// give ypi 100, drawn when the container is at least 100 high.
        /// </summary>
        public void DrawVisibleUnits(PictureBox controlMap, Control controlContainer)
        {
            try
            {
                GC.Collect();
                using (Graphics gc = controlMap.CreateGraphics())
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        int ypi = this[i].Y + controlMap.Top;
                        if (!(this[i].X > controlContainer.ClientSize.Width || this[i].X < -this[i].W)
                                && !(ypi > controlContainer.ClientSize.Height || ypi < -this[i].H))
                        {

                            this[i].Draw(false);
                        }
                    }
                    gc.DrawImage(this.Bitmap, 0, 0);
                }

            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, "");
            }
        }

        
    }

}
