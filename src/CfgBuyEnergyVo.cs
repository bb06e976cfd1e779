/*
 * Holds one energy purchase row of three integer columns, and writes its public instance fields
 * out as text through reflection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

public class CfgBuyEnergyVo
{
  public int id;
  public int cost;
  public int energy;
  public CfgBuyEnergyVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.cost = int.Parse(arr[1]);
    this.energy = int.Parse(arr[2]);
  }
  public override string ToString()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append(" { ");
    // Reflection finds every public instance field, so a new field shows up in the output without
    // any change here; GetFields does not promise a field order.
    FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
    for (int index = 0; index < fields.Length; ++index)
    {
      FieldInfo fieldInfo = fields[index];
      object obj = fieldInfo.GetValue(this);
      // A field whose value is null is skipped, name included, so it leaves no trace in the text.
      if (obj != null)
      {
        // A field whose type implements a generic IEnumerable is written element by element inside
        // brackets; the three int fields here take the else branch, e.g. id 1, cost 50, energy 60
        // gives " {  id : 1 cost : 50 energy : 60 } ".
        if (fieldInfo.FieldType.GetInterface(typeof (IEnumerable<>).FullName) != null)
        {
          IEnumerable enumerable = (IEnumerable) fieldInfo.GetValue(this);
          stringBuilder.Append("  " + fieldInfo.Name + " [ ");
          foreach (object o in enumerable)
            stringBuilder.Append("  " + o.ToString());
          stringBuilder.Append(" ] ");
        }
        else
          stringBuilder.Append(" " + fieldInfo.Name + " : " + obj.ToString());
      }
    }
    stringBuilder.Append(" } ");
    return stringBuilder.ToString();
  }
}
