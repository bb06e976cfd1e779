/*
 * Holds one guild summary record in its unit field.
 */
using com.torlebex.xxjn.proto;

public class guildVo {
	public SimpleUnionUnit unit;
}
