/*
 * Holds a question row. Only id is parsed; the question, both answers and the reward are copied
 * from the cells as raw, untrimmed strings.
 */
using UnityEngine;

//configs/cfg_medicine_question.cfg_medicine_question
public class CfgMedicalQuestionVo
{
	public int id;

	public string question;

	public string answer1;

	public string answer2;

	public string reward;

	public CfgMedicalQuestionVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.question = arr[1];
			this.answer1 = arr[2];
			this.answer2 = arr[3];
			this.reward = arr[4];
		}
	}
}
