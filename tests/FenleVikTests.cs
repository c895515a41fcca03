/*
 * Tests of FenleVik's data-bound controls and Outlook helpers. Each test first calls Host.Reset
 * and then Host.Connect. Formular builds an EvneliaForm holding one row of table t, adds the
 * controls before Show, and the tests then expect each control to be bound to the column named in
 * its ControlSource.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenleVik;
using GalbeNia;
using Microsoft.Office.Interop.Outlook;
using Xunit;

public class FenleVikTests
{
    public FenleVikTests()
    {
        Host.Reset();
        Host.Connect();
    }

    /// <summary>An EvneliaForm holding one row of table t and the given controls.</summary>
    private static EvneliaForm Formular(params Control[] prvky)
    {
        EvneliaForm form = new EvneliaForm();
        DataTable t = form.DataSetForm.Tables.Add("t");
        t.Columns.Add("typ");
        t.Columns.Add("nazev");
        t.Columns.Add("kdy", typeof(DateTime));
        t.Rows.Add("EMAIL", "Název", new DateTime(2026, 12, 7, 9, 15, 0));
        form.Controls.AddRange(prvky);
        form.Show();
        return form;
    }

    [Fact]
    public void ComboBoxCisLoadsTheCodebookAndWritesTheChosenKey()
    {
        EvneliaComboBoxCis combo = new EvneliaComboBoxCis { ControlSource = "t.typ" };
        // Value is null until a codebook has been loaded.
        Assert.Null(combo.Value);
        EvneliaForm form = Formular(combo);
        combo.PopulatefromSQL("cis_udalostityp", "ccis_udalostiTypid,cNazev", "ccis_udalostiTypid", "cnazev");
        Assert.Equal(new[] { "Přijatý e-mail", "Odeslaný e-mail" }, combo.DataCiselnik.Rows.Cast<DataRow>().Select(r => r["cnazev"]));
        combo.SelectedIndex = 1;
        // The value is taken from the key column ccis_udalostiTypid, not from the shown name, so
        // index 1 gives ODESL.
        Assert.Equal("ODESL", combo.Value);
        // WriteValue pushes the chosen key into row 0 of t.
        combo.DataBindings[0].WriteValue();
        Assert.Equal("ODESL", form.DataSetForm.Tables["t"].Rows[0]["typ"]);
        // A missing table makes GetTablebySQLCommand fail and return null. The combo then drops
        // its codebook and its items.
        combo.PopulatefromSQL("neni", "ckod,cnazev", "ckod", "cnazev");
        Assert.Null(combo.DataCiselnik);
        Assert.Empty(combo.Items);
    }

    [Fact]
    public void TextBoxAndDateTimePickerShowTheirFields()
    {
        EvneliaTextBox text = new EvneliaTextBox { ControlSource = "t.nazev" };
        EvneliaDateTimePicker datum = new EvneliaDateTimePicker { ControlSource = "t.kdy" };
        EvneliaForm form = Formular(text, datum);
        Assert.Equal("Název", text.Text);
        Assert.Equal(new DateTime(2026, 12, 7, 9, 15, 0), datum.Value);
        text.Text = "Jiný";
        text.DataBindings[0].WriteValue();
        Assert.Equal("Jiný", form.DataSetForm.Tables["t"].Rows[0]["nazev"]);
    }

    [Fact]
    public void ComboTextGivesTheChosenTextWithTodaysDate()
    {
        EvneliaComboText texty = new EvneliaComboText { Klic = "UDALOSTI" };
        // Before FillBoxes nothing is chosen, so GetText gives "".
        Assert.Equal("", texty.GetText());
        texty.FillBoxes();
        Assert.Equal(new object[] { "Přijato", "Vyřízeno" }, texty.Items.Cast<object>());
        texty.SelectedIndex = 0;
        // The expected date uses the same ToShortDateString call, so the test holds under any
        // culture.
        Assert.Equal("Přijato e-mailem dne " + DateTime.Now.ToShortDateString() + ".", texty.GetText());
    }

    [Fact]
    public void SaveAsTypesGiveTheirExtensionAndFoldersTheirName()
    {
        Assert.Equal(new[] { "MSG", "DOC", "HTM", "RTF", "TXT" }, new[] { OlSaveAsType.olMSG, OlSaveAsType.olDoc, OlSaveAsType.olHTML, OlSaveAsType.olRTF, OlSaveAsType.olTXT }
            .Select(t => new PVSaveasMailu("", t).Extension));
        Assert.Equal("Doručená pošta", new PVClassFolder(Host.Slozka("Doručená pošta")).FolderName);
        // Outlook collections start at 1, and the store's top folder carries the user's name.
        Assert.Equal(Host.User, new PVClassFolder((Folder)Host.Outlook.Session.Folders[1]).FolderName);
    }
}
