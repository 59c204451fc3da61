namespace quaberia{
/// <summary>
/// Holds a base followed by subscript/superscript pairs; pairs after a PrescriptsElement child go into the pre
/// lists, pairs before it into the post lists.
/// </summary>
public class MultiscriptsElement : MathMLElement{

private MathMLElement baseElement;
private XP preSuperscripts=new JavaArrayList();
private XP preSubscripts=new JavaArrayList();

private XP postSuperscripts=new JavaArrayList();
private XP postSubscripts=new JavaArrayList();
private string text;
private string width;
private string form;
private string opr;


public MultiscriptsElement(IMathMLNode node) : base(node){
}


public override void ApplyContext(StyleContext context){
  XP children=us();
  if(children==null || children.size()==0)return;
  baseElement =( MathMLElement)children.get(0);
  bool isPost=true;
  // Index 0 is the base, so scanning starts at 1; each non-PrescriptsElement child consumes two children,
  // subscript then superscript, so an odd pair count would overrun the list.
  for(int index=1;index<children.size();index++){
    MathMLElement child=( MathMLElement)children.get(index);
    if( child is PrescriptsElement ){
        isPost=false;
    }else{
      MathMLElement subscript=( MathMLElement)children.get(index);
      index++;
      MathMLElement superscript=( MathMLElement)children.get(index);
      if(isPost){
        postSubscripts.add(subscript);
        postSuperscripts.add(superscript);
      }else{
        preSubscripts.add(subscript);
        preSuperscripts.add(superscript);
      }
    }
  }
  // Every child after the base, including the PrescriptsElement marker, gets SetScriptLevelShift(1).
  for(int scriptIndex=1;scriptIndex<children.size();scriptIndex++){
      MathMLElement script=( MathMLElement)children.get(scriptIndex);
      script.SetScriptLevelShift(1);
  }
  base.ApplyContext(context);
}


public virtual XP zx(){ return preSuperscripts;}
public virtual XP Ax(){ return preSubscripts;}
public virtual MathMLElement Bx(){ return baseElement;}

public virtual XP Cx(){ return postSuperscripts;}
public virtual XP Dx(){ return postSubscripts;}

public virtual string Ex(){ return width;}

public virtual string Fx(){ return text;}

public virtual void Gx(string value){ text=value;}
public virtual void Hx(string value){ width=value;}

public virtual string Ix(){ return form;}
public virtual void Jx(string value){ form=value;}

public virtual string Kx(){ return opr;}
public virtual void Lx(string value){ opr=value;}
}
}
