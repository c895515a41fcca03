using System;
using System.Linq;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class StartTests
{
    public StartTests()
    {
        Host.Reset();
    }

    [Fact]
    public void StartSetsGlobalsRibbonAndMenuReplacingTheOldOne()
    {
        Assert.Same(Host.AddIn, Globals.ThisAddIn);
        Assert.NotNull(Globals.Factory);
        Assert.NotNull(Globals.Ribbons.RibbonOut);
        // The control Host tagged before loading is gone, and exactly one control with that tag
        // remains.
        Assert.Single(Host.MenuBar.Controls.List, c => c.Tag == "EvneliaSQL");
        OfficeControl menu = Host.MenuBar.FindControl(10, null, "EvneliaSQL", null, false);
        Assert.Equal("EvneliaSQL", menu.Caption);
        Assert.Equal("Hromadné zpracování zpráv", menu.Controls.List.Single().Caption);
    }

    [Fact]
    public void RibbonLoadShowsTheAgendaOfTheRegistry()
    {
        Microsoft.Win32.Registry.SetValue(Host.Klic, "Agenda", "Účetní agenda");
        // The registry is changed after load, so PerformLoad has to read it again.
        Globals.Ribbons.RibbonOut.PerformLoad();
        Assert.Equal("Účetní agenda", Globals.Ribbons.RibbonOut.labelAgenda.Label);
    }
}

public class AgendaTests
{
    private readonly EvneliaRibbonOutlookMailRead2010 ribbon = Host.Ribbon;

    public AgendaTests()
    {
        Host.Reset();
    }

    [Fact]
    public void ChoosingAnActiveFirmSwitchesTheDatabaseAndStoresItForTheUser()
    {
        ribbon.buttonAgenda.PerformClick();
        Assert.Equal(new[] { "Stavební agenda", "Účetní agenda" }, ribbon.dropDownAgenda.Items.Select(i => i.Label));
        Assert.Same(ribbon.dropDownAgenda.Items[0], ribbon.dropDownAgenda.SelectedItem);
        Assert.True(ribbon.dropDownAgenda.Visible);
        // Once the agendas are listed, the drop-down takes the place of the label.
        Assert.False(ribbon.labelAgenda.Visible);
        ribbon.dropDownAgenda.SelectedItem = ribbon.dropDownAgenda.Items[1];
        ribbon.dropDownAgenda.PerformSelectionChanged();
        // Choosing a firm switches the live connector and stores both the database and the agenda
        // name under the user's key.
        Assert.Equal("agenda2", FenleVik.PVStatic.SqlConnector.Database);
        Assert.Equal("agenda2", Microsoft.Win32.Registry.GetValue(Host.Klic, "Database", null));
        Assert.Equal("Účetní agenda", Microsoft.Win32.Registry.GetValue(Host.Klic, "Agenda", null));
    }

    [Fact]
    public void WithoutConnectionTheAgendaIsNotListed()
    {
        Environment.SetEnvironmentVariable("KELSQL_CONNECTION", "Host=/nonexistent;Database=evneliasql;Username=nobody");
        // The ribbon is shared between tests, so it is emptied first. Otherwise Empty could not
        // show that nothing was listed.
        ribbon.dropDownAgenda.Items.Clear();
        Assert.Equal(new[] { "Nepodařilo se připojit do programu EvneliaSQL!" }, Host.Zpravy(ribbon.buttonAgenda.PerformClick));
        Assert.Empty(ribbon.dropDownAgenda.Items);
    }
}
