using System.Collections;
using UnityEngine;
using Xunit;

[Collection("Player")]
public class NguiTests
{
    // A click on OK reaches ConfirmPanel's listener: the OK callback gets its parameter and the panel closes.
    [Fact]
    public void ConfirmPanelOkClickCallsBackAndCloses()
    {
        Player.Reset();
        GameObject go = new GameObject("ConfirmPanel");
        ConfirmPanel panel = go.AddComponent<ConfirmPanel>();
        panel.txtDesc = new GameObject("txtDesc").AddComponent<UILabel>();
        panel.btnOK = new GameObject("btnOK");
        panel.btnCancel = new GameObject("btnCancel");
        object got = null;
        panel.Create("Sure?", p => got = p, 7, null, null);
        Player.Step();

        UICamera.Click(panel.btnOK);
        Player.Step();

        Assert.Equal(7, got);
        Assert.Equal("Sure?", panel.txtDesc.text);
        Assert.True(panel == null);
    }

    // Type 2 keeps the panel open and turns OK's collider off after a press, so a second tap at once reaches nothing.
    [Fact]
    public void ConfirmPanelType2BlocksARepeatedOk()
    {
        Player.Reset();
        ConfirmPanel panel = new GameObject("ConfirmPanel").AddComponent<ConfirmPanel>();
        panel.txtDesc = new GameObject("txtDesc").AddComponent<UILabel>();
        panel.btnOK = new GameObject("btnOK");
        panel.btnOK.AddComponent<BoxCollider>();
        panel.btnCancel = new GameObject("btnCancel");
        int oks = 0;
        panel.Create("Code", p => oks++, null, null, null, 2);
        Player.Step();

        UICamera.Click(panel.btnOK);
        UICamera.Click(panel.btnOK);
        Player.Step();

        Assert.Equal(1, oks);
        Assert.True(panel != null);
    }

    // GridBuffer fills three viewports of item views from the data through the grid, lays them out one cell apart, and
    // once the panel has scrolled past a viewport moves the first view to the end for the next item.
    [Fact]
    public void GridBufferFillsAndRecyclesItemLabels()
    {
        Player.Reset();
        GameObject root = new GameObject("Panel");
        root.AddComponent<UIPanel>();
        root.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
        GameObject holder = new GameObject("Holder");
        holder.transform.SetParent(root.transform, false);
        GameObject gridGo = new GameObject("Grid");
        gridGo.transform.SetParent(holder.transform, false);
        UIGrid grid = gridGo.AddComponent<UIGrid>();
        grid.maxPerLine = 1;
        grid.cellHeight = 100f;
        GameObject item = new GameObject("Item");
        item.AddComponent<UILabel>();
        GridBuffer buffer = holder.AddComponent<GridBuffer>();
        buffer.prefabGo = item;
        ArrayList data = new ArrayList();
        for (int i = 0; i < 10; i++)
            data.Add(i);
        buffer.SetListData(data, (d, t) => t.GetComponent<UILabel>().text = "item " + d);
        Player.Step();

        // The 200 high view holds 2 rows of 100, so 6 views are made.
        Assert.Equal(6, gridGo.transform.childCount);
        Assert.Equal("item 0", grid.GetChild(0).GetComponent<UILabel>().text);
        Assert.Equal("item 5", grid.GetChild(5).GetComponent<UILabel>().text);
        Assert.Equal(-500f, grid.GetChild(5).localPosition.y);

        for (int i = 1; i <= 3; i++)
        {
            root.transform.localPosition = new Vector3(0f, 100f * i, 0f);
            Player.Step();
        }

        Assert.Equal(6, gridGo.transform.childCount);
        Assert.Equal("item 1", grid.GetChild(0).GetComponent<UILabel>().text);
        Assert.Equal("item 6", grid.GetChild(5).GetComponent<UILabel>().text);
        Assert.Equal(-500f, grid.GetChild(5).localPosition.y);
    }
}
