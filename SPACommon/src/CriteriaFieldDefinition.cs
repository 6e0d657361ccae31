/*
 * A serializable description of one criteria field. It holds the field's type, input type and
 * designation in private backing fields, plus an optional Name and ItemData. Either constructor or
 * the setters can fill these in.
 */
using System;

namespace SPACommon
{
  [Serializable]
  public class CriteriaFieldDefinition
  {
    private CriteriaFieldType fieldType;
    private CriteriaInputType inputType;
    private CriteriaFieldDesignation designation;

    public CriteriaFieldType FieldType
    {
      get { return fieldType; }
      set { fieldType = value; }
    }

    public CriteriaInputType InputType
    {
      get { return inputType; }
      set { inputType = value; }
    }

    public CriteriaFieldDesignation Designation
    {
      get { return designation; }
      set { designation = value; }
    }

    public string Name
    {
      get;
      set;
    }

    public string ItemData
    {
      get;
      set;
    }

    /// <summary>
    /// Leaves the three enum fields at their default zero values and Name and ItemData null.
    /// </summary>
    public CriteriaFieldDefinition()
    {
    }

    /// <summary>
    /// Name and ItemData stay null here; use the four-argument overload when a name is known.
    /// </summary>
    public CriteriaFieldDefinition(CriteriaFieldType fieldType, CriteriaInputType inputType, CriteriaFieldDesignation designation)
    {
      this.fieldType = fieldType;
      this.inputType = inputType;
      this.designation = designation;
    }

    public CriteriaFieldDefinition(CriteriaFieldType fieldType, CriteriaInputType inputType, CriteriaFieldDesignation designation, string name)
    {
      this.fieldType = fieldType;
      this.inputType = inputType;
      this.designation = designation;
      this.Name = name;
    }
  }
}
