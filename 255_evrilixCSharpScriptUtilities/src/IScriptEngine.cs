using System;

namespace evrilix.CSharpScript.Utilities
{
  /// <summary>
  /// Function handler for calling back host functions
  /// </summary>
  /// <returns>Return value of the host function as a script object</returns>
  public delegate Object FunctionHandler(string objectName, string variableName, Object[] parameter);
  
  /// <summary>
  /// Property getter handler for calling back host properties
  /// </summary>
  /// <returns>Property value of the host function as a script object</returns>
  public delegate Object VarHandlerGet(string objectName, string variableName);

  /// <summary>
  /// Property setter handler for calling back host properties
  /// </summary>
  public delegate void VarHandlerSet(string objectName, string variableName, Object parameter);

  /// <summary>
  /// Error handler called upon error detection
  /// </summary>
  public delegate void ErrorHandler(string lineText, int line, int position, string errorMessage);
}
