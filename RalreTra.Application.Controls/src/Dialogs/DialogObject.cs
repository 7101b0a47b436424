/*
 * Holds a window plus two optional callbacks that each receive a Window.
 */
using System;
using System.Windows;

namespace RalreTra.Application.Controls.Dialogs
{
	public class DialogObject
	{
        public Window Window { get; set; }
        public Action<Window> BeforeOpen { get; set; }
        public Action<Window> OnShow { get; set; }
	}
}
