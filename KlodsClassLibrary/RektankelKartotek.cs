using System.Collections.Generic;
using System.Linq;

namespace KlodsClassLibrary
{
    public class RektankelKartotek
    {
        List<Rektangel> rektangelListe = new List<Rektangel>();

        /// <summary>
        /// The register keeps the created instance, so changes through the returned reference show
        /// up in later queries.
        /// </summary>
        public Rektangel OpretRektangel(float bredde, float længde)
        {
            Rektangel rektangelReference = new Rektangel(bredde, længde);
            rektangelListe.Add(rektangelReference);
            return rektangelReference;
        }

        /// <summary>
        /// New list but same Rektangel objects; adding or removing in the result leaves the
        /// register untouched, editing a rectangle does not.
        /// </summary>
        public List<Rektangel> FindAlleRektangler()
        {
            List<Rektangel> tempListe = new List<Rektangel>();

            foreach (Rektangel r in rektangelListe)
            {
                tempListe.Add(r);
            }

            return tempListe;
        }

        public List<Rektangel> FindAlleRektangler2() // samme som FindAlleRektangler men anden form for csharp
        {
            List<Rektangel> nyListe = new List<Rektangel>(rektangelListe);

            return nyListe;
        }
        
        /// <summary>
        /// Array snapshot holding the same objects as the register.
        /// </summary>
        public Rektangel[] FindAlleRektangler3() //Eksempel på returtype Rektangel[]
        {
            return rektangelListe.ToArray();
        }

        /// <summary>
        /// Empty register gives 0; sums per-rectangle double areas in insertion order.
        /// </summary>
        public double BeregnSamletArealAfAlleRektangler()
        {
            double d = 0;
            double areal;

            foreach (Rektangel r in rektangelListe)
            {
                areal = r.BeregnAreal();
                d = d + areal;
            }

            return d;
        }

        public List<Rektangel> FindAlleKvadrater1()
        {
            List<Rektangel> liste = new List<Rektangel>();

            foreach (Rektangel r in rektangelListe)
            {
                // Same exact-equality test as IsKvadrat, applied directly to the sides.
                if (r.Bredde == r.Længde) liste.Add(r);
            }

            return liste;
        }

        public List<Rektangel> FindAlleKvadrater2()
        {
            List<Rektangel> liste = new List<Rektangel>();

            foreach( Rektangel r in rektangelListe )
            {
                if (r.IsKvadrat()) liste.Add(r);
            }

            return liste;
        }

        /// <summary>
        /// Bubble sort on a copy: each pass moves the largest remaining area to index gv, so 4
        /// rectangles need passes with gv = 3, 2, 1.
        /// </summary>
        public List<Rektangel> FindAlleRektanglerSorteretPåAreal() // Vi sorterer Rektanglerne i en kopi af listen
        {
            List<Rektangel> tempListe = FindAlleRektangler(); // Kopierer rektangelListe til listen tempListe

            int antalElementer = tempListe.Count;
            // Empty or single-element list gives gv of -1 or 0, so the loop never runs.
            int gv = antalElementer - 1;     // gv = gå videre

            while (0 < gv)       // hvis gv=0 er sorteringen færdig (fordi den sidste værdi (tal eller objekt)  er blevet placeret rigtigt
            {
                for (int i = 0; i < gv; i++) // hvis gv=0 sker sammenligning og ombytning ingen gang
                {
                    // Strict less-than swaps only unequal areas, keeping equal-area rectangles in
                    // their original order.
                    if (tempListe[i + 1].Areal < tempListe[i].Areal)
                    {
                        Rektangel temp = tempListe[i];
                        tempListe[i] = tempListe[i + 1];
                        tempListe[i + 1] = temp;
                    }
                }

                --gv;  // hvis gv=1 viser næstsidste element til at ombytning er gennemført med positionen for sidste element
                       // og derefter mindskes gv til 0 og hvilken får metoden til at stoppe sorteringen, da den sidste værdi er blevet placeret rigtigt
            }

            return tempListe;
        }
    }
}
