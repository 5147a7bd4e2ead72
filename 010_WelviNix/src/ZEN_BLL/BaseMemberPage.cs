/*
 * Member page base whose OnLoad only defers to BasePage's load handling.
 */
using Modeller.Model;
using System;

namespace ZEN_BLL
{
    public class BaseMemberPage : BasePage
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
