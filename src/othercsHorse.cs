/*
 * Finds knight's tours of an 8x8 board from a corner by backtracking and prints each one as a grid
 * of move numbers. The board lies inside a 12x12 array whose two-cell border is -1, so no knight
 * move indexes outside it. Start grows the path in csPoint, recursing into each free cell, and
 * Result prints once 64 cells are filled.
 */
using System;
namespace Horse
{
    class othercsHorse
    {
        private int step;
        private int Results;
        /// <summary>
        /// Entry k of aX and aY together gives one of the eight knight moves.
        /// </summary>
        private int[] aX = new int[8] { -2, -1, 1, 2, 2, 1, -1, -2 };
        private int[] aY = new int[8] { 1, 2, 2, 1, -1, -2, -2, -1 };
        
        /// <summary>
        /// Cells hold 0 for free, 1 for visited and -1 for border.
        /// </summary>
        private int[,] Game = new int[12,12];
        private int[,] resultGame = new int[8, 8];

        private CSPoint[] csPoint = new CSPoint[64];

        public othercsHorse()
        {
            for (int i = 0; i < 12; i++)
            {
                Game[i, 0] = -1;
                Game[i, 11] = -1;
                Game[0, i] = -1;
                Game[11, i] = -1;
                Game[i, 1] = -1;
                Game[i, 10] = -1;
                Game[1, i] = -1;
                Game[10, i] = -1;
            }
            step = 0;
            csPoint[step].x = 2;
            csPoint[step].y = 2;
            Game[csPoint[step].x, csPoint[step].y] = 1;
        }

        public void Result()
        {
            int i, j;
            i = 0;
            while (i < 64)
            {
                // Padded cell (x, y) maps to board cell (x-2, y-2), e.g. the start (2,2) becomes
                // resultGame[0,0] = 1.
                resultGame[csPoint[i].x - 2, csPoint[i].y - 2] = i + 1;
                i = i + 1;
            }
            Results++;
            Console.WriteLine("Result:{0}", Results);
            for (i = 0; i < 8; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    Console.Write("{0} ", resultGame[i,j]);
                }
                Console.WriteLine();
            }
            Console.WriteLine();
        }

        public void Start()
        {
            int i, a, b;

            for (i = 0; i < 8; i++)
            {
                a = csPoint[step].x + aX[i];
                b = csPoint[step].y + aY[i];
                if (Game[a, b] == 0)
                {
                    Game[a, b] = 1;
                    step++;
                    csPoint[step].x = a;
                    csPoint[step].y = b;
                    // Step 63 means the 64th cell was just placed, a full tour.
                    if (step == 63)
                    {
                        Result();
                    }
                    Start();
                }
            }
            // Backtrack: free this cell and pop it so the caller tries its next move.
            Game[csPoint[step].x, csPoint[step].y] = 0;
            step--;
        }
    }
}
