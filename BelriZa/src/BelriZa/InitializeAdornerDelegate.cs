/*
 * Declares a delegate type for parameterless callbacks that return nothing.
 */
namespace BelriZa
{
    public delegate void InitializeAdornerDelegate();
}
