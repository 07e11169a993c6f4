/*
 * Seeds items, units and balances with ids from 9000 up. Then it signs in as admin, opens a page
 * and calls its page methods with JSON bodies, as the page scripts do. It checks the item search
 * by name, the unit name list and the cost-and-balance answer.
 */
using System.Threading.Tasks;
using Xunit;

// The item look-ups that add_adj, add_inv and add_move's scripts call, on items of the tests' own.
public class ItemLookupTests
{
    static ItemLookupTests()
    {
        // Deleting children before parents lets a rerun start from the same rows. Item 9002 shares
        // the name but sits under company 2. The 60 in branch 1 is expected back as 5 boxes, that
        // is 60 divided by the box's 12.
        Site.Sql(@"delete from item_balance where item_id >= 9000; delete from unit_item where item_id >= 9000;
            delete from items where id >= 9000; delete from units where id >= 9000;
            insert into items (id, name, comp_id, cost) values (9001, 'Test bolt', 1, 2.5), (9002, 'Test bolt', 2, 1);
            insert into units (id, name) values (9001, 'piece'), (9002, 'box');
            insert into unit_item values (9001, 9001, 1), (9001, 9002, 12);
            insert into item_balance values (9001, 1, 60);");
    }

    static async Task<Site> OnPage(string page)
    {
        var site = new Site();
        await site.SignIn("admin", "admin");
        await site.Http.GetStringAsync(page);
        return site;
    }

    /// <summary>
    /// Builds the qty request for item 9001 in boxes, differing only by branch id.
    /// </summary>
    static string Qty(string branch) =>
        "{\"item_id_\":\"9001\",\"unit_name_\":\"box\",\"curr_name_\":\"\",\"tr_type_\":\"\",\"is_back_\":false,\"branch_id_\":\"" + branch + "\"}";

    [Fact]
    public async Task ItemIdFindsTheCompanysItemsByName()
    {
        var site = await OnPage("add_inv.aspx");
        // "t bo" matches "Test bolt" anywhere in the name, and an empty name is expected to answer
        // null.
        Assert.Equal("{\"d\":[\"9001\"]}", await site.Call("add_inv.aspx", "ProcessRequest_item_id", "{\"item_name_\":\"t bo\"}"));
        Assert.Equal("{\"d\":null}", await site.Call("add_inv.aspx", "ProcessRequest_item_id", "{\"item_name_\":\"\"}"));
    }

    [Fact]
    public async Task UnitsListsTheItemsUnitNames()
    {
        var site = await OnPage("add_move.aspx");
        // Names come back sorted, so box precedes piece.
        Assert.Equal("{\"d\":[\"box\",\"piece\"]}", await site.Call("add_move.aspx", "ProcessRequest_units", "{\"item_id_\":9001}"));
    }

    [Fact]
    public async Task QtyAnswersCostAndTheBranchBalanceInTheUnit()
    {
        var adj = await OnPage("add_adj.aspx");
        // Branch 2 has no balance row, so its balance is expected as 0. The add_inv page is
        // expected to answer 0 for the cost.
        Assert.Equal("{\"d\":[\"2.5\",\"5\"]}", await adj.Call("add_adj.aspx", "ProcessRequest_qty", Qty("1")));
        Assert.Equal("{\"d\":[\"2.5\",\"0\"]}", await adj.Call("add_adj.aspx", "ProcessRequest_qty", Qty("2")));
        var inv = await OnPage("add_inv.aspx");
        Assert.Equal("{\"d\":[\"0\",\"5\"]}", await inv.Call("add_inv.aspx", "ProcessRequest_qty", Qty("1")));
    }
}
