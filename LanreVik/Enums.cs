/*
 * Shared enumerations and delegate signatures for the LanreVik namespace. The delegates describe
 * callbacks that take no argument, a text, order data or article data.
 */
using System.Collections.Generic;

namespace LanreVik
{
	public enum eImport
	{
		Product,
		AllProducts,
		ProductList,
		Quotation
	} // eImport


	public delegate void CloseMe();

	public delegate void SetBalloonTip(string i_sText);

	public delegate void SetLabel(string i_sText);

	public delegate void SpinProgressBar();
	
	public delegate void ShowOrder(bool i_bQuote, string i_sCustomerNo, string i_sCustomerName);
	
	public delegate void ShowArticleDetail(KeyValuePair<string,string> i_kvArticle, BelsaRix.Product i_rProduct);


//=====  MODULE LOCAL ==========================================================
	
	enum eGrossProfit
	{
		/// <summary>
		/// eGrossProfit has no access modifier, so it is internal to the assembly.
		/// </summary>
		FromGoodsIn,				
		PurchasePriceAverage,					
		PurchasePriceLast,				
		Manual,
		FromInvoice
	} // eGrossProfit

	public enum eMode
	{
		Ask,
		Overwrite,
		Ignore
	} // eMode

	public enum ePicture
	{
		/// <summary>
		/// None is first, so it is the default value 0.
		/// </summary>
		None,
		Thumbnail,
		Image1,
		Image2,
		Image3,
		Image4,
		Image5
	} // ePicture

	public enum ePriceGroup
	{
		/// <summary>
		/// Numbering starts at 1, so Two is 2 and Three is 3, and default(ePriceGroup) is 0, which
		/// names no member.
		/// </summary>
		One = 1,
		Two,
		Three
	} // ePriceGroup

} // LanreVik
