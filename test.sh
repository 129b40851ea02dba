#!/bin/bash
# Starts the site, posts images as CKEditor does and checks the answers and the saved bytes.
cd "$(dirname "$0")"
mkdir -p run src/images
cp src/Web.config run/
trap 'cp run/Web.config src/; kill $(cat run/*.pid)' EXIT
./start.sh >/dev/null || exit 1
head -c 5000 /dev/urandom >run/a.png
p=0 f=0
check() {
  a=$(curl -sf --retry 9 --retry-connrefused -F upload=@run/a.png "127.0.0.1:8080/uploadfile.ashx?ImagePath=/images&CKEditorFuncNum=$1")
  if [ "$a" = "<script>window.parent.CKEDITOR.tools.callFunction($2);</script>" ] && cmp -s run/a.png src/images/a.png
  then p=$((p + 1)); else f=$((f + 1)); echo "FAIL: $1: $a"; fi
}
check 7 '7, "/images/a.png"'
check 7x ', "/images/a.png"'
sed -i 's|value=""|value="/files/"|' src/Web.config
sleep 2
check 7 '7, "/files/a.png"'
echo "$p passed, $f failed"
[ $f = 0 ]
