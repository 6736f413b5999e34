/* Stand-in for the imaging toolkit's native annotation library (ltann13n): the one function the web app calls,
   L_AnnGetDpiY, the vertical resolution of an annotation object. The stand-in's control keeps no resolution for its
   annotations, so the answer is 0, an unknown resolution (for which the web app falls back to 96).
   site.sh builds it with gcc into the web app's bin as libltann13n.so. */

#define SUCCESS 1

int L_AnnGetDpiY(int hObject, double *pdDpiY)
{
    *pdDpiY = 0;
    return SUCCESS;
}
