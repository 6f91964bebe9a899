/*
 * Builds a score board window from the command line. The first argument sets how many cards it
 * holds, or seven when there is none. Each later argument becomes the score of the card whose id
 * is that argument's position. The highest score is tracked while cards are filled, and that card
 * gets a blink speed and colours before it is highlighted and the message loop starts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DigiUserControls;

namespace DigiUserControlsExample
{
    static class Program
    {
        /// <summary>
        /// DigiUserControlsExample.exe cards [score of card 1] [score of card 2] ...
        /// Shows a score board with that many cards and makes the highest scoring card blink.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = "Score board";
            form.BackColor = Color.DimGray;
            form.Size = new Size(900, 700);

            UCScoreBoard board = new UCScoreBoard();
            board.Dock = DockStyle.Fill;
            form.Controls.Add(board);
            board.TotalCards = args.Length > 0 ? Convert.ToInt32(args[0]) : 7;

            UCCard highest = null;
            int highestScore = 0;
            for (int i = 1; i < args.Length; i++)
            {
                UCCard card = board.GetCardById(i.ToString());
                if (card == null)
                    break;
                card.Score = args[i];
                // A strict greater-than keeps the earlier card on a tie: scores 5 9 9 leave card 2
                // highlighted.
                if (highest == null || Convert.ToInt32(args[i]) > highestScore)
                {
                    highest = card;
                    highestScore = Convert.ToInt32(args[i]);
                }
            }

            if (highest != null)
            {
                highest.BlinkFrequency = 500;
                highest.StartColor = Color.LimeGreen;
                highest.EndColor = Color.White;
                highest.HighlightHighest(true);
                Console.WriteLine("Highest score: " + highestScore);
            }

            Application.Run(form);
        }
    }
}
