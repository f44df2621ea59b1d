using System.Runtime.CompilerServices;

// The tests reach the menu's internal helpers (RmsMenuUtilities, DBAccess).
[assembly: InternalsVisibleTo("RmsMenu.Tests")]
