/*
 * Serves dynamic pages over HTTP POST. One action loads a page record by numeric id or by code,
 * along with its stored queries and each query's parameter definitions, and wraps them in an
 * IslemSonucu: Sonuc 1 on success, or 99 with the exception on failure. A second action takes a
 * query text, a query type and a "|||"-separated list of JSON parameters. It accepts them only
 * when they match a stored query and that query's stored parameter definitions, then builds the
 * filter clause, runs the query and returns the filled DataSet. The traffic-query action returns
 * an empty success result.
 */
using VELRILOR.Business;
using DRANOREL;
using DRANOREL.Entity;
using static DRANOREL.Entity.DinamikSayfaModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Text.RegularExpressions;


namespace TELVILIN.Controllers.DinamikSayfa
{
    public class DinamikSonKullaniciController : ApiController
    {
        [HttpPost]
        public IHttpActionResult DynSayfaGetirID()
        {
            try
            {
                // The model is filled in two steps: the page record first, then its query list
                // with parameters.
                DRANOREL.Entity.DinamikSayfaModel.DinamikSayfa sayfaModel = new DRANOREL.Entity.DinamikSayfaModel.DinamikSayfa();
                #region Sayfa Access

                // int.Parse throws on a missing or non-numeric sayfa_id, and the catch turns that
                // into a Sonuc 99 result. A value of 0 or less makes the lookup use the kod field
                // instead.
                int sayfaID = int.Parse(HttpContext.Current.Request.Form.Get("sayfa_id"));
                string kod = HttpContext.Current.Request.Form.Get("kod");
                TBL_DINAMIK_SAYFA sayfa = null;

                // Either branch takes the first matching record, so duplicate IDs or codes resolve
                // to whichever comes first. No match leaves sayfa null.
                if (sayfaID > 0)
                    sayfa = new BLL_DINAMIK_SAYFA().GetAll(a => a.ID == sayfaID).FirstOrDefault();
                else
                    sayfa = new BLL_DINAMIK_SAYFA().GetAll(a => a.CODE == kod).FirstOrDefault();

                sayfaModel.Sayfa = sayfa;

                #endregion Sayfa Access

                // If no page matched, sayfa is null and reading sayfa.ID throws, so the call ends
                // in the Sonuc 99 result rather than an empty model.
                List<TBL_DINAMIK_SAYFA_SORGU> sorguListesi = new BLL_DINAMIK_SAYFA_SORGU().GetAll(a => a.SAYFA_ID == sayfa.ID).ToList();

                List<DinamikSorgu> dynSorgular = new List<DinamikSorgu>();

                // Each query gets its own parameter lookup, so a page with three queries issues
                // three parameter queries after the query list.
                foreach (var sorgu in sorguListesi)
                {
                    DinamikSorgu obj = new DinamikSorgu();
                    obj.Sorgu = sorgu;
                    obj.SorguParametreleri = new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().GetAll(a => a.SORGU_ID == sorgu.ID).ToList();
                    dynSorgular.Add(obj);
                }
                sayfaModel.SorguListesi = dynSorgular;

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 1;
                islem.SonucObject = sayfaModel;

                return Ok(islem);
            }
            catch (Exception ex)
            {
                // The exception object itself goes into SonucObject, so the client receives it
                // serialized alongside its message.
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucMesaji = ex.Message;
                islem.SonucObject = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult DYN_SELECT()
        {
            // Unlike the other actions there is no try/catch here, so exceptions propagate to the
            // Web API pipeline.
            string sql = HttpContext.Current.Request.Form.Get("query");
            string query_type = HttpContext.Current.Request.Form.Get("query_type");

            List<string> sqlParametreleri = new List<string>();
            List<System.Data.SqlClient.SqlParameter> sqlDegerleri = new List<System.Data.SqlClient.SqlParameter>();

            string parameters = HttpContext.Current.Request.Form.Get("parameters");

            List<Parametre> lstParametre = new List<Parametre>();

            // Entries are split on the literal "|||", and empty pieces, such as those left by a
            // trailing separator, are skipped. For example, "{a}|||{b}|||" yields two Parametre
            // objects. A null parameters field throws at Split.
            foreach (var item in parameters.Split(new string[] { "|||" }, StringSplitOptions.None))
            {
                if (item != "")
                {
                    lstParametre.Add(JsonConvert.DeserializeObject<Parametre>(item));
                }
            }

            // Only a page's stored query runs, with parameters that query defines.
            List<int> kayitliSorgular = new BLL_DINAMIK_SAYFA_SORGU().GetAll(a => a.SORGU == sql && a.SORGU_TIPI == query_type).ToList().Where(a => a.SORGU == sql).Select(a => a.ID).ToList();
            List<TBL_DINAMIK_SAYFA_SORGU_PARAMETRE> kayitliParametreler = new BLL_DINAMIK_SAYFA_SORGU_PARAMETRE().GetAll(a => kayitliSorgular.Contains(a.SORGU_ID.Value)).ToList();
            // The request passes only if at least one stored query with the same text and type has
            // a stored definition for every supplied parameter, matching its column, operator and
            // type. An empty parameter list passes whenever any matching query exists. No matching
            // query gives BadRequest.
            if (!kayitliSorgular.Any(id => lstParametre.All(p => kayitliParametreler.Any(k => k.SORGU_ID == id && k.SUTUN_ADI == p.SUTUN_ADI && k.OPERATOR == p.OPERATOR && k.TIP == p.TIP))))
            {
                return BadRequest();
            }

            // Parameters with a null or empty Value add no condition. String and datetime values
            // become SqlParameters named @dynPrm0, @dynPrm1 and so on, numbered by how many
            // already exist. Values of other types are placed into the condition text as given.
            foreach (var param in lstParametre)
            {
                if (param.Value != null && param.Value != "")
                {
                    string val = "";
                    if (param.TIP == "string" || param.TIP == "datetime")
                    {
                        string parametreAdi = "@dynPrm" + sqlDegerleri.Count;
                        // For "like", the value is wrapped so it matches anywhere; for example,
                        // "abc" becomes "%abc%".
                        if (param.OPERATOR == "like")
                        {
                            sqlDegerleri.Add(new System.Data.SqlClient.SqlParameter(parametreAdi, "%" + param.Value + "%"));
                        }
                        else
                        {
                            sqlDegerleri.Add(new System.Data.SqlClient.SqlParameter(parametreAdi, param.Value));
                        }
                        val = parametreAdi;
                    }
                    else
                    {
                        val = param.Value;
                    }
                    // Each condition has the form " column operator value", for example " AD like
                    // @dynPrm0".
                    string temp = " " + param.SUTUN_ADI + " " + param.OPERATOR + " " + val;
                    sqlParametreleri.Add(temp);
                }
            }

            // How the conditions are joined depends on query_type. "L" appends WHERE. "GL" appends
            // HAVING, or AND when the text already contains "having". "GLW" inserts the conditions
            // after the first whole-word "where". "INSERT" replaces placeholder names. Any other
            // type gets no keyword.
            if (sqlParametreleri.Count > 0)
            {
                if (query_type == "L")
                {
                    sql = sql + " where ";
                }
                else if (query_type == "GL")
                {
                    if (!sql.ToLower().Contains("having"))
                    {
                        sql = sql + " having ";
                    }
                    else
                    {
                        sql = sql + " AND ";
                    }
                }
                else if (query_type == "GLW")
                {
                    // If the text contains no "where", GLW conditions are never added, because the
                    // final append below skips this type.
                    if (sql.ToLower().Contains("where"))
                    {
                        string temp = "where ";
                        foreach (var item in sqlParametreleri)
                        {
                            temp += item + " and ";
                        }
                        // The replacement text ends with " and ", so the original where condition
                        // becomes the last term. For example, "select * from T where X=1" with one
                        // condition " A = @dynPrm0" becomes "select * from T where  A = @dynPrm0
                        // and  X=1".
                        sql = new Regex(@"\bwhere\b", RegexOptions.IgnoreCase).Replace(sql, m => temp, 1);
                    }
                }
                else if (query_type == "INSERT")
                {
                    // For INSERT, every parsed parameter gets its own SqlParameter, including
                    // those with an empty Value, and a null Value is sent as DBNull. Numbering
                    // continues from the earlier string parameters, so names do not collide. The
                    // quoted placeholder is replaced first, then any unquoted one.
                    foreach (var item in lstParametre)
                    {
                        string parametreAdi = "@dynPrm" + sqlDegerleri.Count;
                        sqlDegerleri.Add(new System.Data.SqlClient.SqlParameter(parametreAdi, (object)item.Value ?? DBNull.Value));
                        sql = sql.Replace("'" + item.PARAMETRE_ADI + "'", parametreAdi).Replace(item.PARAMETRE_ADI, parametreAdi);
                    }
                }
            }
            // For every type except GLW, the conditions are joined with " AND " and appended. With
            // no conditions this adds only a trailing space.
            if (query_type != "GLW")
            {
                sql = sql + " " + string.Join(" AND ", sqlParametreleri);
            }

            // The query runs on the BaseRepository.conStrBasic connection as the adapter's select
            // command, with the collected parameters attached. Fill loads every result set it
            // returns into the DataSet.
            using (var sqlConnection = new SqlServerStandIn.StandInConnection(BaseRepository.conStrBasic))
            {
                sqlConnection.Open();
                using (var dataAdapter = new SqlServerStandIn.StandInDataAdapter(sql, sqlConnection))
                {
                    dataAdapter.SelectCommand.Parameters.AddRange(sqlDegerleri.ToArray());
                    var uds = new System.Data.DataSet();
                    dataAdapter.Fill(uds);
                    return Ok(uds);
                }
            }
        }

        #region Trafik Sorgusu islemleri
        [HttpPost]
        public IHttpActionResult TsIslemleri()
        {
            try
            {
                // The try body only builds a Sonuc 1 result whose object is an empty string. The
                // catch mirrors the page action's 99 result.
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 1;

                iSonuc.SonucObject = "";
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu iSonuc = new IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.SonucMesaji = ex.Message;
                iSonuc.SonucObject = ex;
                return Ok(iSonuc);
            }
        }

        #endregion Trafik Sorgusu islemleri
    }
}
