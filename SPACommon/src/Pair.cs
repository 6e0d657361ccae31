namespace SPACommon
{
  /// <summary>
  /// Two values kept together, such as the justified tasks of a row and a column criterion.
  /// </summary>
  public class Pair<T1, T2>
  {
    public T1 First { get; set; }

    public T2 Second { get; set; }

    public Pair(T1 first, T2 second)
    {
      this.First = first;
      this.Second = second;
    }
  }
}
