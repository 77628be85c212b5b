using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The text box the grid shows over a text cell while the cell is edited. It stays hidden
	/// and borderless until an edit places it in the grid and shows it.
	/// </summary>
	public class iGTextBox : TextBox
	{
		private iGrid fGrid;

		public iGTextBox(iGrid grid)
		{
			fGrid = grid;
			BorderStyle = BorderStyle.None;
			TabStop = false;
			Visible = false;
		}

		/// <summary>
		/// Escape, and Enter while the grid processes it, reach the text box's key events, where
		/// the edit is cancelled or committed, instead of the form's cancel and accept buttons.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Escape:
					return true;
				case Keys.Return:
					if (fGrid.ProcessEnter)
						return true;
					break;
			}
			return base.IsInputKey(keyData);
		}
	}
}
