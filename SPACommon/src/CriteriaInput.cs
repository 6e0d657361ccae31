using System;

namespace SPACommon
{
  [Serializable]
  public class CriteriaInput
  {
    private CriteriaInputType inputType;
    private object inputValue;
    private string inputName;

    public CriteriaInputType InputType
    {
      get { return inputType; }
      set { inputType = value; }
    }

    public object InputValue
    {
      get { return inputValue; }
      set { inputValue = value; }
    }

    /// <summary>
    /// The name exposed to the user for this input.
    /// </summary>
    public string InputName
    {
      get { return inputName; }
      set { inputName = value; }
    }

    #region More Properties
    /// <summary>
    /// The constraint subtype.   If it is not a constraint, leave NotSet
    /// </summary>
    public CriteriaSubType SubType
    {
      get;
      set;
    }

    /// <summary>
    /// The field definition.  This must be filled out for the criteria processing to work
    /// properly when the CriteriaInput is analyzed by the CriteriaEvaluator.  
    /// </summary>
    public CriteriaFieldDefinition FieldDef
    {
      get;
      set;
    }
    #endregion 


    /// <summary>
    /// SubType starts as NotSet, which marks the input as not being a constraint.
    /// </summary>
    public CriteriaInput()
    {
      this.SubType = CriteriaSubType.NotSet;
    }

    /// <summary>
    /// Callers that need the evaluator to process this input must still set FieldDef afterwards; no
    /// constructor fills it.
    /// </summary>
    public CriteriaInput(string inputName, CriteriaInputType inputType, object inputValue)
    {
      this.inputName = inputName;
      this.inputType = inputType;
      this.inputValue = inputValue;
      this.SubType = CriteriaSubType.NotSet;
    }

    public CriteriaInput(string inputName, CriteriaInputType inputType, object inputValue, CriteriaSubType subType)
    {
      this.inputName = inputName;
      this.inputType = inputType;
      this.inputValue = inputValue;
      this.SubType = subType;
    }

    /// <summary>
    /// Shallow copy: the clone shares InputValue and FieldDef with the original, so changing a
    /// member of either object shows in both.
    /// </summary>
    public CriteriaInput Clone()
    {
      return (CriteriaInput)this.MemberwiseClone();
    }

  }
}
