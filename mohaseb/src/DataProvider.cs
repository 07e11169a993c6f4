using System.Collections.Generic;
using System.Data;

public class DataProvider
{
    // The names of the item's units, as the page's unit box lists them.
    public static List<string> GetUnits(int item_id)
    {
        DataTable table = mohaseb.ControlBase.define_db2().get_table("select b.name from unit_item a, units b where a.unit_id = b.id and a.item_id = ? order by b.name", item_id);
        List<string> names = new List<string>();
        foreach (DataRow row in table.Rows)
            names.Add(row[0].ToString());
        return names;
    }
}
