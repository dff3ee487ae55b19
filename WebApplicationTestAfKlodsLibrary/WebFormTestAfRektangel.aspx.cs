/*
 * Code-behind for a test page whose three button handlers build Rektangel objects and
 * RektankelKartotek collections and write what they report into TbxLog or ListBox1. Each handler
 * creates its own objects, so nothing carries over between clicks except the control contents.
 * ListBox1 is never cleared, so repeated clicks add to the entries already listed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using KlodsClassLibrary;


namespace WebApplicationTestAfKlodsLibraryKlads
{
    public partial class WebFormTestAfRektangel : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void BtnBasisTestRektangel_Click(object sender, EventArgs e)
        {
            // Emptying the log first means each click shows only this run's output.
            TbxLog.Text = "";
            Rektangel r = new Rektangel(10f, 20f);
            // "F2" formats the first line with two decimals, while the later lines use the default
            // float formatting.
            TbxLog.Text += "Bredde:" + r.Bredde.ToString("F2") + " Længde:" + r.Længde.ToString("F2") + Environment.NewLine;

            TbxLog.Text += "Areal():" + r.BeregnAreal() + Environment.NewLine;

            TbxLog.Text += "Areal:" + r.Areal + Environment.NewLine;
            r.RetBredde(30);
            r.Længde = 40f;
            TbxLog.Text += "Bredde:" + r.Bredde + " Længde:" + r.Længde + Environment.NewLine;

            Rektangel r2 = new Rektangel(10.2f, 20.2f);
            TbxLog.Text += "2: Bredde:" + r2.Bredde + " Længde:" + r2.Længde + Environment.NewLine;

            Rektangel r3 = new Rektangel(10.3f, 20.3f);
            TbxLog.Text += "3: Bredde:" + r3.Bredde + " Længde:" + r3.Længde + Environment.NewLine;

            // After this assignment, the next line prints the values r holds after the changes
            // above, not r3's original 10.3 and 20.3.
            r3 = r;
            TbxLog.Text += "3ret: Bredde:" + r3.Bredde + " Længde:" + r3.Længde + Environment.NewLine;
        }

        protected void BtnRektKartTest_Click(object sender, EventArgs e)
        {
            TbxLog.Text = "";
            RektankelKartotek rkart = new RektankelKartotek();
            rkart.OpretRektangel(10f, 20f);
            rkart.OpretRektangel(30f, 40f);
            rkart.OpretRektangel(40f, 40f);
            rkart.OpretRektangel(20f, 20f);

            // No line break follows the total, so anything appended later would continue on the
            // same line.
            TbxLog.Text += "total areal" + rkart.BeregnSamletArealAfAlleRektangler();

            List<Rektangel> alleKvadrater = rkart.FindAlleKvadrater2();
            foreach (Rektangel r in alleKvadrater)
            {
                ListBox1.Items.Add(r.ToString());
            }
        }

        protected void BtnTestSort_Click(object sender, EventArgs e)
        {
            RektankelKartotek rkart = new RektankelKartotek();
            rkart.OpretRektangel(30f, 40f);
            rkart.OpretRektangel(10f, 20f);
            rkart.OpretRektangel(40f, 40f);
            rkart.OpretRektangel(20f, 20f);

            List<Rektangel> alleRektangler = rkart.FindAlleRektangler();

            // FInd en sorteringsmetode som kan nøjes
            // med at returnere en int
            // så slipper man for at oprette en klasse
            // med en metode, og
            // et interface.
            alleRektangler.Sort(
                delegate(Rektangel r1, Rektangel r2)
                {
                    // Orders the rectangles by ascending Bredde only. Equal widths return 0, and
                    // List.Sort is not stable, so such rectangles may appear in either order.
                    if (r1.Bredde < r2.Bredde)
                        return -1;
                    else if (r1.Bredde > r2.Bredde)
                        return +1;
                    else
                        return 0;
                });


            foreach (Rektangel r in alleRektangler)
            {
                ListBox1.Items.Add(r.ToString() + " areal" + r.Areal);
            }

        }



    }
}
