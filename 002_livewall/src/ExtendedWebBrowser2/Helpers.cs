/*
 * Two event argument classes that each pass one value to event handlers. One carries a text string
 * and the other a BrowserCommands value, each set once in the constructor and exposed read-only.
 */
using System;
using System.Windows.Forms;

namespace ExtendedWebBrowser2
{
	internal class TextChangedEventArgs : EventArgs
	{
		private string _text;

		public TextChangedEventArgs( string text )
		{
			this._text = text;
		}

		public string Text
		{
			get
			{
				return ( this._text );
			}
		}
	}

	internal class CommandStateEventArgs : EventArgs
	{
		private BrowserCommands _commands;

		public CommandStateEventArgs( BrowserCommands commands )
		{
			this._commands = commands;
		}

		public BrowserCommands BrowserCommands
		{
			get
			{
				return ( this._commands );
			}
		}
	}
}
