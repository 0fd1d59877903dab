/*
 * Builds permission views from the jalretec_safe rows. getHTMLSafe renders grouped checkboxes for
 * an editing form, and getQX turns a stored comma-separated ID string into readable names. Both
 * read through the same DAL instance and compare IDs as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_safe 的业务逻辑（权限树：fid=0 为分组，其下为权限）
    /// </summary>
    public class Jalretec_safe
    {
        private readonly JALRETEC.DAL.Jalretec_safe dal = new JALRETEC.DAL.Jalretec_safe();

        public string getHTMLSafe(List<string> list)
        {
            string str = "";
            // Loads all rows once and scans them twice: the outer pass picks groups, and the inner
            // pass finds each group's children. Work grows with the square of the row count.
            DataRowCollection rows = dal.GetList("").Tables[0].Rows;
            foreach (DataRow f in rows)
            {
                if (f["fid"].ToString() != "0")
                {
                    continue;
                }
                str += "<div><b>" + f["name"] + "</b><br />";
                foreach (DataRow c in rows)
                {
                    // A child shows only under a group whose ID equals its fid. For example, row
                    // ID 5 with fid 1 appears under group 1 as checkbox csafe5, and it is checked
                    // if list holds "5".
                    if (c["fid"].ToString() == f["ID"].ToString())
                    {
                        string id = c["ID"].ToString();
                        str += "<input type='checkbox' name='csafe' id='csafe" + id + "' value='" + id + "'" + (list.Contains(id) ? " checked='true'" : "") + " /><label for='csafe" + id + "'>" + c["name"] + "</label>&nbsp;&nbsp;";
                    }
                }
                str += "</div>";
            }
            return str;
        }

        public string getQX(string safe)
        {
            // A null safe throws on Split. Entries must match IDs exactly, so "3, 5" matches 3 but
            // not " 5".
            List<string> list = new List<string>(safe.Split(','));
            List<string> names = new List<string>();
            foreach (DataRow row in dal.GetList("fid<>0").Tables[0].Rows)
            {
                // "all" selects every non-group row. Names come out in query row order, not in the
                // order of the IDs given.
                if (safe == "all" || list.Contains(row["ID"].ToString()))
                {
                    names.Add(row["name"].ToString());
                }
            }
            return string.Join("，", names.ToArray());
        }
    }
}
