/*
 * Unit tests for the rectangle class and the rectangle register, checking side setters, area, the
 * square check, ordering by area and each register query. The helper Kartotek builds a register
 * from a flat list of sides, and Tekster turns query results into their ToString text, so most
 * assertions compare strings rather than objects.
 */
using System.Collections.Generic;
using KlodsClassLibrary;
using Xunit;

public class LibraryTests
{
    /// <summary>
    /// Sides are read in pairs (width, length), so callers pass an even count; for example (10, 20,
    /// 30, 40) gives two rectangles, 10×20 and 30×40.
    /// </summary>
    static RektankelKartotek Kartotek(params float[] sider)
    {
        var kartotek = new RektankelKartotek();
        for (int i = 0; i < sider.Length; i += 2)
            kartotek.OpretRektangel(sider[i], sider[i + 1]);
        return kartotek;
    }

    static List<string> Tekster(IEnumerable<Rektangel> rektangler)
    {
        var tekster = new List<string>();
        foreach (var r in rektangler) tekster.Add(r.ToString());
        return tekster;
    }

    [Fact]
    public void SiderOgAreal()
    {
        var r = new Rektangel(1f, 5f);
        r.RetBredde(3.5f);
        r.Længde = 2f;
        // The width set to 3.5 and the length set to 2 give an area of 3.5 × 2 = 7.
        Assert.Equal(7.0, r.BeregnAreal());
        Assert.Equal(7.0, r.Areal);
        Assert.Equal("Bredde:3.5 Længde:2", r.ToString());
    }

    [Fact]
    public void KvadratTest()
    {
        Assert.True(new Rektangel(4f, 4f).IsKvadrat());
        Assert.False(new Rektangel(4f, 5f).IsKvadrat());
        // 1.9999999f is a float distinct from 2f, and the test expects sides that differ by that
        // little to count as not square.
        Assert.False(new Rektangel(2f, 1.9999999f).IsKvadrat());
    }

    [Fact]
    public void OrdningEfterAreal()
    {
        var lille = new Rektangel(1f, 2f);
        var stor = new Rektangel(3f, 3f);
        // The areas are 2 and 9, so the smaller one compares as -1.
        Assert.Equal(-1, lille.CompareTo(stor));
        Assert.Equal(+1, stor.CompareTo(lille));
        // 2×8 and 4×4 both have area 16, so rectangles of different shape but equal area compare
        // as 0.
        Assert.Equal(0, new Rektangel(2f, 8f).CompareTo(new Rektangel(4f, 4f)));

        var liste = new List<Rektangel> { stor, new Rektangel(2f, 2f), lille };
        liste.Sort();
        // The areas 9, 4 and 2 sort ascending to 2, 4 and 9.
        Assert.Equal(new[] { 2.0, 4.0, 9.0 }, liste.ConvertAll(r => r.Areal));
    }

    [Fact]
    public void KartotekOgLister()
    {
        var kartotek = new RektankelKartotek();
        var første = kartotek.OpretRektangel(1f, 2f);
        var anden = kartotek.OpretRektangel(3f, 4f);

        var liste = kartotek.FindAlleRektangler();
        var liste2 = kartotek.FindAlleRektangler2();
        var array = kartotek.FindAlleRektangler3();
        Assert.Equal(new[] { første, anden }, liste);
        Assert.Equal(liste, liste2);
        Assert.Equal(liste, array);

        // Clearing both returned lists and nulling an array slot must leave the register intact,
        // while the width change still shows, so each call returns a new container holding the
        // same rectangle objects.
        liste.Clear();
        liste2.Clear();
        array[0] = null;
        første.RetBredde(5f);
        Assert.Equal(new[] { "Bredde:5 Længde:2", "Bredde:3 Længde:4" }, Tekster(kartotek.FindAlleRektangler()));
    }

    [Fact]
    public void SamletAreal()
    {
        Assert.Equal(0.0, new RektankelKartotek().BeregnSamletArealAfAlleRektangler());
        // An empty register totals 0, and 10×20 + 30×40 + 40×40 + 20×20 = 200 + 1200 + 1600 + 400
        // = 3400.
        Assert.Equal(3400.0, Kartotek(10f, 20f, 30f, 40f, 40f, 40f, 20f, 20f).BeregnSamletArealAfAlleRektangler());
    }

    [Fact]
    public void Kvadrater()
    {
        // Only 40×40 and 20×20 are squares, and they are expected in the order they were added.
        var kartotek = Kartotek(40f, 40f, 10f, 20f, 20f, 20f, 3f, 2f);
        var forventet = new[] { "Bredde:40 Længde:40", "Bredde:20 Længde:20" };
        Assert.Equal(forventet, Tekster(kartotek.FindAlleKvadrater1()));
        Assert.Equal(forventet, Tekster(kartotek.FindAlleKvadrater2()));
    }

    [Fact]
    public void SorteretPåAreal()
    {
        var kartotek = Kartotek(30f, 40f, 4f, 4f, 10f, 20f, 2f, 8f, 1f, 1f);
        // 4×4 and 2×8 tie at area 16 and are expected in the order they were added.
        Assert.Equal(new[] { "Bredde:1 Længde:1", "Bredde:4 Længde:4", "Bredde:2 Længde:8", "Bredde:10 Længde:20", "Bredde:30 Længde:40" },
            Tekster(kartotek.FindAlleRektanglerSorteretPåAreal()));
        // Sorting must not reorder the register itself, whose first entry stays the first one
        // added.
        Assert.Equal("Bredde:30 Længde:40", kartotek.FindAlleRektangler()[0].ToString());
        Assert.Empty(new RektankelKartotek().FindAlleRektanglerSorteretPåAreal());
    }
}
