/*
 * Reads region rows and builds flat lists of a region together with its ancestors or its
 * descendants, following PARENT_ID links one query per level. Each row is copied into a BolgeModel
 * by a JSON round trip, which matches properties by name, and is tagged with a Sira number. Each
 * builder fills an instance list field that its recursive helper also appends to, so both must run
 * on the same instance, while the queries go through fresh BLL_BOLGE objects. Only rows with AKTIF
 * true are read.
 */
using System;
using System.Linq;
using System.Web;
using ZEN_DAL.Model;

using ZEN_DAL.Entities;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZEN_BLL.Business
{
    public class BLL_BOLGE : BllBaseAbstract<TBL_BOLGE>
    {
        public List<TBL_BOLGE> TumBolgeler()
        {
            List<TBL_BOLGE> data = new BLL_BOLGE().GetAll().ToList();
            return data;
        }

        /// <summary>
        /// An empty aranan skips the title filter; otherwise titles are compared in lower case, so
        /// "ANK" matches "Ankara".
        /// </summary>
        public List<TBL_BOLGE> BolgeListesiParentID(int? parentID, string aranan)
        {
            List<TBL_BOLGE> data = new BLL_BOLGE().GetAll(a => a.PARENT_ID == parentID && (aranan == string.Empty ? true : a.BASLIK.ToLower().Contains(aranan.ToLower())) && a.AKTIF == true).ToList();
            return data;
        }

        /// <summary>
        /// Accumulator for the ancestor walk, shared with its recursive helper and not cleared
        /// between calls on this instance.
        /// </summary>
        List<BolgeModel> ustBolgelerleBirlikteBolgeListesi = new List<BolgeModel>();

        /// <summary>
        /// Sira counts up from the start region, so sorting descending puts the topmost ancestor
        /// first: region 1, parent 2 and grandparent 3 come back as grandparent, parent, region.
        /// kendisiniEkle decides whether the start region itself is included.
        /// </summary>
        public List<BolgeModel> UstBolgelerleBirlikteBolgeListesiOlustur(int bolgeID, bool kendisiniEkle)
        {
            TBL_BOLGE data = new BLL_BOLGE().GetAll(a => a.ID == bolgeID && a.AKTIF == true).FirstOrDefault();
            var bolge = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(data, Formatting.Indented));
            bolge.Sira = 1;
            bolge.Secili = false;
            if (kendisiniEkle)
            {
                ustBolgelerleBirlikteBolgeListesi.Add(bolge);
            }
            ustBolgelerleBirlikteBolgeListesiOlusturRecusive(data.PARENT_ID, 1);
            return ustBolgelerleBirlikteBolgeListesi.OrderByDescending(a => a.Sira).ToList();
        }

        /// <summary>
        /// Climbs one level per call and stops at a null PARENT_ID or a missing or inactive parent;
        /// sira is passed by value, so each ancestor gets one more than its child.
        /// </summary>
        void ustBolgelerleBirlikteBolgeListesiOlusturRecusive(int? parentBolgeID, int sira)
        {
            if (parentBolgeID != null)
            {
                TBL_BOLGE data = new BLL_BOLGE().GetAll(a => a.ID == parentBolgeID && a.AKTIF == true).FirstOrDefault();
                if (data != null)
                {
                    sira++;
                    var bolge = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(data, Formatting.Indented));
                    bolge.Sira = sira;
                    bolge.Secili = false;
                    ustBolgelerleBirlikteBolgeListesi.Add(bolge);
                    ustBolgelerleBirlikteBolgeListesiOlusturRecusive(data.PARENT_ID, sira);
                }
            }
        }

        /// <summary>
        /// Accumulator for the descendant walk, shared with its recursive helper in the same way as
        /// the ancestor list.
        /// </summary>
        List<BolgeModel> altBolgelerleBirlikteBolgeListesi = new List<BolgeModel>();

        /// <summary>
        /// Returns the regions in depth-first pre-order as they were found, unsorted, with the
        /// start region first when kendisiniEkle is true.
        /// </summary>
        public List<BolgeModel> AltBolgelerleBirlikteBolgeListesiOlustur(int bolgeID, bool kendisiniEkle)
        {
            TBL_BOLGE data = new BLL_BOLGE().GetAll(a => a.ID == bolgeID && a.AKTIF == true).FirstOrDefault();
            var bolge = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(data, Formatting.Indented));
            bolge.Sira = 1;
            bolge.Secili = false;
            if (kendisiniEkle)
            {
                altBolgelerleBirlikteBolgeListesi.Add(bolge);
            }
            AltBolgelerleBirlikteBolgeListesiOlusturRecusive(bolge.ID, 1);
            return altBolgelerleBirlikteBolgeListesi;
        }

        /// <summary>
        /// sira is a running counter for each call rather than a depth: under A with children B and
        /// C, where B has child D, B gets 2, D gets 3 and C also gets 3, because D's increment
        /// stays inside the nested call. Secili is not set on these rows.
        /// </summary>
        void AltBolgelerleBirlikteBolgeListesiOlusturRecusive(int bolgeID, int sira)
        {
            List<TBL_BOLGE> data = new BLL_BOLGE().GetAll(a => a.PARENT_ID == bolgeID && a.AKTIF == true).ToList();
            foreach (var row in data)
            {
                var bolge = JsonConvert.DeserializeObject<BolgeModel>(JsonConvert.SerializeObject(row, Formatting.Indented));
                sira++;
                bolge.Sira = sira;
                altBolgelerleBirlikteBolgeListesi.Add(bolge);
                AltBolgelerleBirlikteBolgeListesiOlusturRecusive(bolge.ID, sira);
            }
        }
    }
}
