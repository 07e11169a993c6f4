using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;

namespace DB
{
    // The site's database calls, over the ODBC data source that add_odbc registers.
    public class fun
    {
        string connection_string;

        public fun(string connection_string_)
        {
            connection_string = connection_string_;
        }

        // Runs sql with its ? markers bound to values, in order.
        public DataTable get_table(string sql, params object[] values)
        {
            using (OdbcConnection con = new OdbcConnection(connection_string))
            using (OdbcCommand cmd = new OdbcCommand(sql, con))
            {
                foreach (object value in values)
                    cmd.Parameters.AddWithValue("?", value);
                DataTable table = new DataTable();
                new OdbcDataAdapter(cmd).Fill(table);
                return table;
            }
        }

        public string excute_query(string sql)
        {
            DataTable table = get_table(sql);
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : null;
        }

        public string[] get_item_id(string item_name, string comp_id)
        {
            DataTable table = get_table("select id from items where comp_id = ? and strpos(name, ?) > 0 order by id", int.Parse(comp_id), item_name);
            if (table.Rows.Count == 0) return null;
            List<string> ids = new List<string>();
            foreach (DataRow row in table.Rows)
                ids.Add(row[0].ToString());
            return ids.ToArray();
        }

        public double get_item_cost(string item_id)
        {
            DataTable table = get_table("select cost from items where id = ?", long.Parse(item_id));
            return table.Rows.Count > 0 ? Convert.ToDouble(table.Rows[0][0]) : 0;
        }

        // The balances per item and branch, in the item's base unit, as ProcessRequest_qty filters them.
        public DataTable get_item_balance(string comp_id)
        {
            return get_table("select b.item_id, b.br_id, b.qty as item_qty from item_balance b, items i where b.item_id = i.id and i.comp_id = ?", int.Parse(comp_id));
        }

        // The user's view and add rights on a screen; none for an unknown user or screen.
        public bool[] get_rights(string user_id, int screen)
        {
            DataTable table = get_table("select can_view, can_add from rights where user_id = ? and screen = ?", int.Parse(user_id), screen);
            if (table.Rows.Count == 0) return new bool[] { false, false };
            // psqlODBC hands booleans over as "1" and "0".
            return new bool[] { Convert.ToInt32(table.Rows[0][0]) == 1, Convert.ToInt32(table.Rows[0][1]) == 1 };
        }
    }
}
