/*
 * Static helpers for the POS modules. ReadFile and WriteFile keep one object in a file as JSON
 * through Newtonsoft.Json, and DeleteFile removes a file. ValidateDate checks a date range, and
 * initCmb copies DataTable rows into a DevExpress image combo box. The two enums hold document and
 * business status codes.
 */
using System;
using System.Data;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;

namespace PosCommons.CommonMethod
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class DevMethod
    {
        /// <summary>
        /// 读取JSON文件到对象
        /// </summary>
        public static bool ReadFile<T>(string filePath, ref T model)
        {
            // A missing file returns false and leaves model as the caller passed it; a file that
            // holds invalid JSON makes DeserializeObject throw.
            if (!File.Exists(filePath))
            {
                return false;
            }
            model = JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath));
            return true;
        }

        /// <summary>
        /// 对象写入JSON文件
        /// </summary>
        public static void WriteFile<T>(string filePath, T model)
        {
            // Replaces the whole file each time, writing unindented JSON.
            File.WriteAllText(filePath, JsonConvert.SerializeObject(model));
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public static bool DeleteFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }
            File.Delete(filePath);
            return true;
        }

        /// <summary>
        /// 校验开始日期不能大于结束日期
        /// </summary>
        public static bool ValidateDate(DateTime startDate, DateTime endDate, ref string msg)
        {
            // Only the date parts are compared, so a start at 23:00 and an end at 08:00 on the
            // same day pass.
            if (startDate.Date > endDate.Date)
            {
                // msg is written only on failure; on success the caller's text stays as it was.
                msg = "开始日期不能大于结束日期.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 用DataTable的值列与描述列填充下拉框
        /// </summary>
        public static void initCmb(RepositoryItemImageComboBox cmb, DataTable dt, string valueMember, string displayMember, bool isClear)
        {
            // With isClear false the rows are appended, so filling twice from the same table lists
            // each value twice.
            if (isClear)
            {
                cmb.Items.Clear();
            }
            foreach (DataRow row in dt.Rows)
            {
                // The value is the raw cell object, so its type is the column's type; image index
                // -1 means the item shows no image.
                cmb.Items.Add(new ImageComboBoxItem(Convert.ToString(row[displayMember]), row[valueMember], -1));
            }
        }
    }

    /// <summary>
    /// 单据状态
    /// </summary>
    public enum DocStatus
    {
        草稿 = 0,
        /// <summary>
        /// 确认 and APPLY share the value 1, so they compare equal and a stored 1 cannot tell them
        /// apart.
        /// </summary>
        确认 = 1,
        /// <summary>
        /// 促销申请中
        /// </summary>
        APPLY = 1,
        接受 = 2,
        作废 = 4
    }

    /// <summary>
    /// 业务状态
    /// </summary>
    public enum BusinessStatus
    {
        新建 = 0,
        部分已请 = 1,
        已请 = 2
    }
}
