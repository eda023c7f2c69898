/*
 * Creates an empty Diamond and binds a Scanner to it without starting detection.
 */
using MivaLor.DiamondScanner.Entity;

namespace MivaLor;

public class TestClass
{
    public static void Main(string[] args)
    {
        Diamond diamond = new Diamond();
        DiamondScanner.Scanner scanner = new DiamondScanner.Scanner(diamond);
    }
}
