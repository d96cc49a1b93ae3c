MCS = mcs -r:System.Windows.Forms

build:
	mkdir -p bin
	$(MCS) -unsafe -t:library -out:bin/Chirp.dll src/Chirp.cs
	gcc -shared -fPIC -o bin/libChirpSDK.so stubs/ChirpSDK.c -lX11
	$(MCS) -r:bin/Chirp.dll -out:bin/Example.exe example/Example.cs
	$(MCS) -r:bin/Chirp.dll -r:bin/Example.exe -out:bin/Tests.exe tests/Tests.cs

deps:
	apt-get install -y mono-mcs libmono-system-windows-forms4.0-cil xvfb xauth libx11-dev gcc

test: build
	xvfb-run -a mono bin/Tests.exe

run: build
	mono bin/Example.exe
