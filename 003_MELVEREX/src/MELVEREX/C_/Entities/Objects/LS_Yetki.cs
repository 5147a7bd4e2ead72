/*
 * Pairs the client page and column authorization result lists, and both stay null until assigned.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities.Objects
{
    public class LS_Yetki
    {
        public List<SP_MMX_CLIENT_PAGE_AUTH_Result> YetkiliSayfalar      { get; set; }
        public List<SP_MMX_CLIENT_COLUMN_AUTH_Result>  YetkiliAlanlar    { get; set; }
    }
}
