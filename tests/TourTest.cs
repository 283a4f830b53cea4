/*
 * Runs the built Horse program as a child process and checks what it prints to standard output.
 * The test reads two blocks into boards, then stops the process. Each block is a header, eight
 * rows of eight move numbers and a blank line. Each board must hold every number from 1 to 64
 * once, with 1 in the top-left cell. Consecutive numbers must be a knight's move apart, and the
 * two boards must differ.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Horse.Tests
{
    public class TourTest
    {
        [Fact]
        public void StartedProgramPrintsTwoDifferentValidTours()
        {
            // The program is the Horse.dll that sits beside the test assembly, run through the
            // dotnet host.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Horse.dll"));
            info.RedirectStandardOutput = true;
            info.RedirectStandardInput = true;
            int[][,] tours = new int[2][,];
            using (Process program = Process.Start(info))
            using (CancellationTokenSource limit = new CancellationTokenSource(TimeSpan.FromMinutes(1)))
            {
                // A search that hangs or ends is stopped, so the reads below fail instead of waiting.
                limit.Token.Register(() => program.Kill(true));
                try
                {
                    for (int t = 0; t < 2; t++)
                    {
                        // Headers count from one, so the first block must be headed Result:1 and
                        // the second Result:2.
                        Assert.Equal("Result:" + (t + 1), program.StandardOutput.ReadLine());
                        tours[t] = new int[8, 8];
                        for (int i = 0; i < 8; i++)
                        {
                            string[] cells = program.StandardOutput.ReadLine().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                            Assert.Equal(8, cells.Length);
                            for (int j = 0; j < 8; j++)
                            {
                                tours[t][i, j] = int.Parse(cells[j]);
                            }
                        }
                        Assert.Equal("", program.StandardOutput.ReadLine());
                    }
                }
                finally
                {
                    // Stopped even when a read or check above fails, so no search is left running.
                    program.Kill(true);
                }
            }
            foreach (int[,] tour in tours)
            {
                // Where each move number stands; a number missing or repeated leaves a gap.
                int[] row = new int[65], column = new int[65];
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        Assert.InRange(tour[i, j], 1, 64);
                        Assert.Equal(0, row[tour[i, j]]);
                        // Positions are stored one-based so that 0 in row still means the number
                        // has not been seen.
                        row[tour[i, j]] = i + 1;
                        column[tour[i, j]] = j + 1;
                    }
                }
                Assert.Equal(1, tour[0, 0]);
                for (int n = 2; n <= 64; n++)
                {
                    // A knight moves one square one way and two the other, so only then is the
                    // product of the distances 2: distances 1 and 2 give 2, while 2 and 2 give 4
                    // and 0 and 2 give 0.
                    int dx = Math.Abs(row[n] - row[n - 1]), dy = Math.Abs(column[n] - column[n - 1]);
                    Assert.True(dx * dy == 2, "move " + n + " is no knight's move");
                }
            }
            Assert.NotEqual(tours[0], tours[1]);
        }
    }
}
