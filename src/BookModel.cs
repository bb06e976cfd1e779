/*
 * Holds the list of BookSoulModel entries for a collection.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class BookModel
{
	 public List<BookSoulModel> souls;
	 
}
