// Stand-in for combit List & Label (designer functions of namespace
// combit.Reporting.DesignerExtensions), a commercial report renderer that no package registry serves.
// Own code, written from its callers in ALROREN.Common.Reporting.DesignerFunctions: a function that
// project formulas may call by FunctionName; the caller computes the result in EvaluateFunction.
using System;

namespace combit.Reporting.DesignerExtensions
{
  /// <summary>The arguments of one call and its result.</summary>
  public class EvaluateFunctionEventArgs : EventArgs
  {
    internal EvaluateFunctionEventArgs(object[] parameters)
    {
      Parameters = parameters;
    }

    public object[] Parameters { get; private set; }

    public object ResultValue { get; set; }
  }

  public class DesignerFunction
  {
    public string FunctionName { get; set; }

    public int MinimalParameters { get; set; }

    public int MaximalParameters { get; set; }

    public event EventHandler<EvaluateFunctionEventArgs> EvaluateFunction;

    internal object Evaluate(object[] parameters)
    {
      if(parameters.Length < MinimalParameters || parameters.Length > MaximalParameters)
        throw new ArgumentException(string.Format("{0}: {1} parameters, {2} to {3} expected",
          FunctionName, parameters.Length, MinimalParameters, MaximalParameters));

      var e = new EvaluateFunctionEventArgs(parameters);
      EvaluateFunction?.Invoke(this, e);
      return e.ResultValue;
    }
  }
}
