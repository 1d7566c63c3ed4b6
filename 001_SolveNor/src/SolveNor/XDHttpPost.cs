using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Web.Security;
using System.Windows.Forms;

namespace SolveNor
{
    public class XDHttpPost
    {
        /// <summary>
        /// Sends postData as a UTF-8 form-urlencoded POST to posturl and returns the whole response
        /// body decoded as UTF-8. Any exception is caught and its message is returned in place of
        /// the body, so callers get a string either way and must tell page content from error text
        /// by its contents.
        /// </summary>
        public static string GetPage(string posturl, string postData)
        {
            Stream outstream = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            Encoding encoding = Encoding.GetEncoding("UTF-8");
            byte[] data = encoding.GetBytes(postData);
            // 准备请求...
            try
            {
                // 设置参数
                request = WebRequest.Create(posturl) as HttpWebRequest;

                // A new CookieContainer is created on each call, so cookies received during this
                // request and its automatic redirects are not carried over to the next GetPage
                // call.
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                request.AllowAutoRedirect = true;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // ContentLength is the byte count of the UTF-8 data, not the character count; for
                // example "a=é" is 3 characters but 4 bytes. It must be set before
                // GetRequestStream is called.
                request.ContentLength = data.Length;
                outstream = request.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                // Closing the request stream finishes the body, which has to happen before
                // GetResponse is called.
                outstream.Close();
                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                instream = response.GetResponseStream();
                sr = new StreamReader(instream, encoding);
                //返回结果网页（html）代码
                string content = sr.ReadToEnd();
                Int64 ms = Environment.TickCount;
                Int64 tmp = 0;
                while (content == null)
                {
                    tmp = Environment.TickCount;
                    if (tmp - ms > 1000)  //如果大于1秒
                    {
                        return "OutTime of GetResponse";
                    }
                }

                return content;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally block closes the reader, the response stream and the response in
                // that order, each only if it was created. This runs on success, on early return
                // and after an exception.
                if (sr != null) sr.Close();
                if (instream != null) instream.Close();
                if (response != null) response.Close();
            }
        }

        /// <summary>
        /// The returned value comes from FormsAuthentication.HashPasswordForStoringInConfigFile, an
        /// uppercase hexadecimal MD5 digest. Its letter case differs from the lowercase output of
        /// GetMD5Hash.
        /// </summary>
        public static string GetMD5(string textSrc)
        {
            string cl = "";
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] data = System.Text.Encoding.Unicode.GetBytes(textSrc);
            byte[] md5data = md5.ComputeHash(data);
            string s = System.Text.Encoding.Unicode.GetString(md5data);
            cl = FormsAuthentication.HashPasswordForStoringInConfigFile(textSrc, "MD5");
            return cl;
        }

        //生成MD5摘要
        public static string GetMD5Hash(string input)
        {
            // Encoding.Default is the machine's ANSI code page on .NET Framework, so non-ASCII
            // input can produce different bytes, and therefore different digests, on differently
            // configured machines.
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(input);
            try
            {
                MD5CryptoServiceProvider md5Hasher =
                   new MD5CryptoServiceProvider();

                byte[] data = md5Hasher.ComputeHash(inputBytes);

                string sh = "";
                foreach (byte b in data)
                {
                    // Bytes below 16 get a leading zero, so 0x0A becomes "0a" and 0xAB stays "ab".
                    // The result is always 32 lowercase hex characters.
                    if (b < 16) sh = sh + "0" + b.ToString("x");
                    else sh += b.ToString("x");
                }
                return sh;
            }
            catch
            {
                throw;
            }
        }

        //获取时间戳
        public static string GetTimeStamp()
        {
            DateTime start = new DateTime(1970, 1, 1);
            // Ticks are 100-nanosecond units, 10,000,000 per second, and the integer division
            // truncates. For example, 95,000,000 ticks past the epoch gives 9, so the value is
            // whole seconds since 1970-01-01 UTC.
            Int64 dec = (DateTime.UtcNow.Ticks - start.Ticks) / 10000000;
            return dec.ToString();
        }

        //获取后台的postData数据，相当于填值后构造url
        public static string GetXDPostData(string type, string school_id, string teacher_id, string grade_id, string class_id, string course,
            Dictionary<string, string> dicTopicPoint)
        {
            //返回值
            string postData = "";
            // Dictionary.Add throws on a duplicate key, so each field name below is added at most
            // once per call. The fields present depend on type: "01" gets from_id, type, timestamp
            // and sign; "02" adds school_id; "03" adds school_id and grades_id; "04" adds
            // teacher_id, school_id, class_id, course and content.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            //若为04
            if (type == "04") //这里将调用teacher_id的值
            {
                // An empty or null teacher_id is sent as "0" rather than as an empty value.
                if (string.IsNullOrEmpty(teacher_id)) teacher_id = "0";
                dic.Add("teacher_id", teacher_id);
            }

            //若不为01
            if (type != "01")
            {
                dic.Add("school_id", school_id);
            }

            //如果type=="03"
            if (type == "03")
            {
                // The form field is named grades_id even though the parameter is grade_id.
                dic.Add("grades_id", grade_id);
            }

            //from_id 暂时固定为01
            dic.Add("from_id", "01");

            //type的值既填入dic，下面需再使用
            dic.Add("type", type);

            //timestamp的值既填入dic，下面需再使用
            string timestamp = GetTimeStamp();
            // The same timestamp string goes into both the form data and the sign input below, so
            // the two values match.
            dic.Add("timestamp", timestamp);

            if (type == "04")
            {
                dic.Add("class_id", class_id);
            }

            if (type == "04")
            {
                dic.Add("course", course);
            }

            if (type == "04")
            {
                //content
                string content = GetContentValue(dicTopicPoint);
                // content is the JSON produced by GetContentValue, or "Error Data" if that method
                // failed. Either string is posted.
                dic.Add("content", content);
            }

            string key = "YOUR_SIGN_KEY";

            //sign=MD("from_id=01&type=04&timestamp=xxxxxx||" + key))
            string sign = GetMD5Hash("from_id=01&type=" + type + "&timestamp=" + timestamp + "||" + key);
            dic.Add("sign", sign);

            //以上参数填入后,相当于url已经有了，只需构造
            foreach (KeyValuePair<string, string> kvp in dic)
            {
                // Keys and values are joined as given, without URL encoding, so a value containing
                // '&' or '=' changes how the receiver splits the fields.
                postData = postData + kvp.Key + "=" + kvp.Value + "&";
            }
            // This removes the trailing '&'; for example, "from_id=01&type=01&" becomes
            // "from_id=01&type=01". The string is never empty at this point because from_id and
            // type are always added.
            postData = postData.Substring(0, postData.Length - 1);
            return postData;
        }

        /// <summary>
        /// Deserializes JSON into T using JavaScriptSerializer. On any failure it shows a message
        /// box and returns default(T), which is null for the response classes below, so callers
        /// must check for null.
        /// </summary>
        public static T GetXDRetObject<T>(string retData)
        {
            T retObject;
            retObject = default(T);
            try
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer =
                    new System.Web.Script.Serialization.JavaScriptSerializer();
                retObject = serializer.Deserialize<T>(retData);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            return retObject;
        }

        //答题结果数据
        public static string GetContentValue(Dictionary<string, string> dicTopicPoint)
        {
            string contentValue = "";
            bool dataSetOpen = false;
            try
            {
                //获取这些topicId
                //'28bfc1d2-1c83-417f-b768-3a9925d3dcfa','28bfc1d2-1c83-417f-b768-3a9925d3dcfa'
                string strTs = "";
                // Builds a quoted, comma-separated list of topic IDs for the In clause, doubling
                // embedded single quotes; for example, key a'b becomes 'a''b'. An empty dictionary
                // leaves the In list empty.
                foreach (KeyValuePair<string, string> kvp in dicTopicPoint)
                {
                    if (strTs.Length > 0) strTs += ",";
                    strTs += "'" + (kvp.Key ?? "").Replace("'", "''") + "'";
                }

                //生成查询语句
                string sql = "SELECT ST_Topic.T_Index, ST_Response.T_ID, ST_Response.R_KeypadID, ST_Response.R_Correct " +
                             "FROM ST_Topic INNER JOIN ST_Response ON ST_Topic.T_ID = ST_Response.T_ID " +
                             "WHERE (((ST_Response.T_ID) In (" + strTs + "))) " +
                             "ORDER BY ST_Topic.T_Index, ST_Response.R_KeypadID";

                //根据上面组合的sql语句查询这道题的答题情况
                GlobalInfo.DBOperation.OpenDataSet(sql);
                // This flag records whether the data set is open, so the catch block closes it
                // only when OpenDataSet succeeded.
                dataSetOpen = true;
                //查询出数据
                System.Data.DataTable dtTopicA = GlobalInfo.DBOperation.DataSet.Tables[0];
                //实例化contentClass
                List<content> cca = new List<content>();

                content cc = null;
                string tid = "";
                List<result> rslst = null;
                //遍历每一道题目
                for (int i = 0; i < dtTopicA.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtTopicA.Rows[i];
                    //按道排序后的tid
                    string tid2 = dr["T_ID"].ToString();
                    //keypadId遥控器id转为4位不足的前面添0
                    string keypadId = dr["R_KeypadID"].ToString();
                    // Keypad IDs shorter than four characters are zero-padded, so "7" becomes
                    // "0007". Longer IDs are left unchanged.
                    keypadId = keypadId.PadLeft(4, '0');
                    //正确与否
                    int Correct = GeneralLib.ConvertOper.Convert(dr["R_Correct"].ToString()).ToInt;

                    //groupby T_id break时将之前的点赋值全点赋值，归位重新计数
                    if (tid != tid2)
                    {
                        // When a new topic starts, the previous topic's collected results are
                        // stored before the list is replaced.
                        if (cc != null) cc.result = rslst.ToArray();
                        cc = new content();
                        rslst = new List<result>();
                        // The dictionary indexer throws if the T_ID text from the database does
                        // not match a key exactly. That exception ends the whole method in the
                        // catch block with "Error Data".
                        cc.point = dicTopicPoint[tid2];
                        cca.Add(cc);
                        tid = tid2;
                    }

                    // Each database row adds one result, so a topic holds one entry per keypad
                    // response.
                    rslst.Add(new result { card_id = keypadId, answer = Correct });

                }
                // The loop stores each group only when the next topic begins, so the last group
                // has to be stored here after the loop ends.
                if (cc != null) cc.result = rslst.ToArray();
                GlobalInfo.DBOperation.CloseDataSet();
                dataSetOpen = false;

                //转为数组
                content[] ca = cca.ToArray(); //转成数组
                                              //传入的是一个数组，返回的json是[,,,,] 保留了[]
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                // Serializes the array to JSON whose property names come from the classes; for
                // example, [{"point":"5","result":[{"card_id":"0007","answer":1}]}].
                contentValue = serializer.Serialize(ca);

            }
            catch (Exception ex)
            {
                // The data set is closed here only if it was opened and not already closed, which
                // avoids a second CloseDataSet call.
                if (dataSetOpen) GlobalInfo.DBOperation.CloseDataSet();
                MessageBox.Show(ex.ToString());
                // "Error Data" is returned as a plain value rather than thrown, so GetXDPostData
                // posts it as the content field.
                contentValue = "Error Data";
            }
            return contentValue;
        }
    }

    //多态kvp，主要用于grades_id和class_id等

    public class XDData
    {
        /// <summary>
        /// The property names of these classes are lowercase so they correspond to the JSON keys
        /// read by GetXDRetObject and written by GetContentValue.
        /// </summary>
        private string _id;
        private string _text;
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string text
        {
            set { _text = value; }
            get { return _text; }
        }
    }

    //多态kvp2，主要用于teacher_id等
    public class XDDataTe
    {
        private string _teachers_id;
        private string _teachers_name;
        public string teachers_id
        {
            set { _teachers_id = value; }
            get { return _teachers_id; }
        }
        public string teachers_name
        {
            set { _teachers_name = value; }
            get { return _teachers_name; }
        }
    }

    //年级班级教师的XDData
    public class XDDataGT
    {
        private XDData[] _grades;
        private XDDataTe[] _teachers;
        public XDData[] grades
        {
            set { _grades = value; }
            get { return _grades; }
        }

        public XDDataTe[] teachers
        {
            set { _teachers = value; }
            get { return _teachers; }
        }
    }

    //班级的XDData
    public class XDDataC
    {
        private XDData[] _classes;
        public XDData[] classes
        {
            set { _classes = value; }
            get { return _classes; }
        }
    }

    /// <summary>
    /// Wraps a response whose retData is an array of id/text pairs. The grade/teacher, class and
    /// upload responses below share retCode and retMessage but differ in the shape of retData.
    /// </summary>
    public class XDResDataSchool
    {
        private string _retCode;
        private string _retMessage;
        private XDData[] _retData;
        public string retCode
        {
            set { _retCode = value; }
            get { return _retCode; }
        }
        public string retMessage
        {
            set { _retMessage = value; }
            get { return _retMessage; }
        }
        public XDData[] retData
        {
            set { _retData = value; }
            get { return _retData; }
        }
    }

    public class XDResDataGradeTeacher
    {
        private string _retCode;
        private string _retMessage;
        private XDDataGT _retData;
        public string retCode
        {
            set { _retCode = value; }
            get { return _retCode; }
        }
        public string retMessage
        {
            set { _retMessage = value; }
            get { return _retMessage; }
        }
        public XDDataGT retData
        {
            set { _retData = value; }
            get { return _retData; }
        }
    }

    public class XDResDataClass
    {
        private string _retCode;
        private string _retMessage;
        private XDDataC _retData;
        public string retCode
        {
            set { _retCode = value; }
            get { return _retCode; }
        }
        public string retMessage
        {
            set { _retMessage = value; }
            get { return _retMessage; }
        }
        public XDDataC retData
        {
            set { _retData = value; }
            get { return _retData; }
        }
    }

    public class XDResDataUpload
    {
        private string _retCode;
        private string _retMessage;
        private string _retData;
        public string retCode
        {
            set { _retCode = value; }
            get { return _retCode; }
        }
        public string retMessage
        {
            set { _retMessage = value; }
            get { return _retMessage; }
        }
        public string retData
        {
            set { _retData = value; }
            get { return _retData; }
        }
    }

    //内部字段首先是二维报table二维，contentValue的二维是topic二级数组和keypadid二级数组，json数据最后的结果为point和result
    public class result
    {
        /// <summary>
        /// card_id holds the zero-padded keypad ID and answer holds the value converted from
        /// R_Correct for one response row.
        /// </summary>
        private string _card_id;
        private int _answer;
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }
        public int answer
        {
            set { _answer = value; }
            get { return _answer; }
        }
    }

    public class content
    {
        /// <summary>
        /// point is looked up in dicTopicPoint by topic ID, and result holds that topic's
        /// per-keypad responses in keypad order.
        /// </summary>
        private string _point;
        private result[] _result;
        public string point
        {
            set { _point = value; }
            get { return _point; }
        }
        public result[] result
        {
            set { _result = value; }
            get { return _result; }
        }
    }
}
