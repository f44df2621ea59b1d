/*
 * Delegate type for callbacks that take one integer step and return nothing.
 */
namespace IGSSdefines
{
    public delegate void IncrementProgressBar(int step);
}
