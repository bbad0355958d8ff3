/*
 * Forms implementing this handle a menu item click, returning a bool.
 */
using System;
using System.Windows.Forms;

namespace TALRANIA.Net.FormChild
{
    public interface IFormHandleShortcut
    {
        bool MenuItemClick(object sender, EventArgs e);
    }
}
