// The tests drive the online jobs through the internal communication classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
