// The tests call the internal communication classes as the forms do.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
