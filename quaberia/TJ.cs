
/*
 * Formatting context for MathML output: a nesting depth, an indentation flag and two boolean
 * flags. pK, qK and rK each return a new context at depth plus offset that keeps the indentation
 * flag. qK sets only the first flag, rK only the second and pK neither, so flags never carry over
 * into a derived context.
 */
namespace quaberia {
public class TJ  {
		
		private int depth;

		private bool primaryFlag;

		private bool secondaryFlag;

		private bool indented=true;


	public TJ( int depth, bool indented) {
		this.depth=depth;
		this.indented=indented;
	}

    public virtual  int hK() {
		return depth;
	}
	
	public virtual  void  iK(int value){
		depth=value;
	}

    public virtual  bool jK() {
		return indented;
	}

    public virtual  void  kK(bool value){
		indented=value;
	}

    public virtual  bool lK() {
		return primaryFlag;
	}

    public virtual  void  mK(bool value){
		primaryFlag=value;
	}

    public virtual  bool nK() {
		return secondaryFlag;
	}

    public virtual  void  oK(bool value){
		secondaryFlag=value;
	}

	public TJ pK( int offset){
		return  new TJ(depth+offset,indented);
	}


	public TJ qK( int offset, bool flag){
		TJ result=new TJ(depth+offset,indented);
		result.mK(flag);
		return result;
	}


	public TJ rK( int offset, bool flag){
		TJ result=new TJ(depth+offset,indented);
		result.oK(flag);
		return result;
	}
}
}
